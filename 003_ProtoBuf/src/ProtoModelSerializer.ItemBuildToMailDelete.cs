using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelSerializer : TypeModel
{
    #region ItemBuildRep
    private static void Write(pb.ItemBuildRep obj, ProtoWriter writer)
    {
        // The exact type is required. The format carries no subtype information, so a derived
        // instance would lose its extra members. It is rejected instead.
        if (obj.GetType() != typeof(pb.ItemBuildRep)) { ThrowUnexpectedSubtype(typeof(pb.ItemBuildRep), obj.GetType()); }
        bool val_1 = obj.isSuccess;
        // A false value is not written. On read, an absent field leaves isSuccess as the object
        // already holds it.
        if(val_1 == true) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_1, writer);
        }
        else
        {
        
        }
        
        // A null child writes nothing. A non-null child is length-prefixed, even when all of its
        // own fields are defaults, which gives a zero-length body.
        if((object)obj.itemInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The token marks where the length prefix goes. EndSubItem must receive this same
            // token after the child is written, or the framing is wrong.
            SubItemToken val_2 = ProtoWriter.StartSubItem(obj.itemInfo, writer);
            Write(obj.itemInfo, writer);
            ProtoWriter.EndSubItem(val_2, writer);
        }
    
        if((object)obj.buffInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken val_3 = ProtoWriter.StartSubItem(obj.buffInfo, writer);
            Write(obj.buffInfo, writer);
            ProtoWriter.EndSubItem(val_3, writer);
        }
        
        long val_4 = obj.producID;
        if(val_4 != 0L) 
        {
            // Field numbers above 15 take a two-byte header. Field 22 as a varint gives (22 << 3)
            // | 0 = 176, which is encoded as 0xB0 0x01.
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_4, writer);
        }
        else
        {
        
        }
        
        // Unknown fields captured during an earlier Read are written after all known fields. This
        // lets a message pass through this code without losing fields it does not understand.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges into obj when one is passed in. A field missing from the input keeps its existing
    /// value, and a default value is never sent, so a default can never overwrite a non-default
    /// value during a merge. The instance is created on first need. An empty message still yields a
    /// new object, so the result is never null.
    /// </summary>
    private static pb.ItemBuildRep Read(pb.ItemBuildRep obj, ProtoReader reader)
    {
        int call_1;
        // ReadFieldHeader returns 0 at the end of the message or the current sub-item. That is the
        // only exit from the loop.
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    // The new instance is passed to NoteObject straight after construction and
                    // before any field is read. This keeps the reader's object tracking in step
                    // with creation order.
                    obj = new pb.ItemBuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_4 = reader.ReadBoolean();
                obj.isSuccess = val_4;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.ItemBuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // The existing child is passed in, so repeated occurrences of field 2 merge into
                // one ItemInfo instead of replacing it. The assignment only happens when Read
                // gives back an instance.
                pb.ItemInfo val_9 = obj.itemInfo;
                // StartSubItem and EndSubItem must pair up with the same token. EndSubItem checks
                // that the nested read stopped exactly at the sub-item's length.
                SubItemToken val_10 = ProtoReader.StartSubItem(reader);
                pb.ItemInfo val_11 = Read(val_9, reader);
                ProtoReader.EndSubItem(val_10, reader);
                if(val_11 != null)
                {
                    obj.itemInfo = val_11;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.ItemBuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                pb.BuffInfo val_17 = obj.buffInfo;
                SubItemToken val_18 = ProtoReader.StartSubItem(reader);
                pb.BuffInfo val_19 = Read(val_17, reader);
                ProtoReader.EndSubItem(val_18, reader);
                if(val_19 != null)
                {
                    obj.buffInfo = val_19;
                }
                continue;
            }
            
            if(call_1 == 22)
            {
                if(obj == null)
                {
                    obj = new pb.ItemBuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_15 = reader.ReadInt64();
                obj.producID = val_15;
                continue;
            }
            
            // Any field number not matched above is stored as extension data instead of being
            // skipped. Write appends it again.
            if(obj == null)
            {
                obj = new pb.ItemBuildRep();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        // No fields at all still yields a fresh instance, so callers never get null back.
        if(obj == null)
        {
            obj = new pb.ItemBuildRep();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region ItemBuildReq
    private static void Write(pb.ItemBuildReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.ItemBuildReq)) { ThrowUnexpectedSubtype(typeof(pb.ItemBuildReq), obj.GetType()); }
        int val_1 = obj.ID;
        // Zero is not written. A negative int32 is sign-extended to a 10-byte varint; for example,
        // -1 takes 10 bytes after the header.
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        else
        {
        
        }
        
        long val_2 = obj.uID;
        // Written as an int64 varint. Zero is the skipped default.
        if(val_2 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_2, writer);
        }
        else
        {
        
        }
        
        int val_3 = obj.count;
        if(val_3 != 0) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_3, writer);
        }
        else
        {
        
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.ItemBuildReq Read(pb.ItemBuildReq obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.ItemBuildReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_6 = reader.ReadInt32();
                obj.ID = val_6;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.ItemBuildReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_9 = reader.ReadInt64();
                obj.uID = val_9;
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.ItemBuildReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_12 = reader.ReadInt32();
                obj.count = val_12;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.ItemBuildReq();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.ItemBuildReq();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region ItemInfo
    /// <summary>
    /// Writes the ten ItemInfo fields in field-number order. Each scalar is left out when it holds
    /// its default, and any kept unknown fields are appended last.
    /// </summary>
    private static void Write(pb.ItemInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.ItemInfo)) { ThrowUnexpectedSubtype(typeof(pb.ItemInfo), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        else
        {
        
        }
        
        long val_2 = obj.uID;
        if(val_2 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_2, writer);
        }
        else
        {
        
        }
        
        int val_3 = obj.count;
        if(val_3 != 0) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_3, writer);
        }
        else
        {
        
        }
    
        bool val_4 = obj.isOperate;
        if(val_4 == true) 
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_4, writer);
        }
        else
        {
        
        }
        
        if((object)obj.energy != null) 
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken val_5 = ProtoWriter.StartSubItem(obj.energy, writer);
            Write(obj.energy, writer);
            ProtoWriter.EndSubItem(val_5, writer);
        }

        int val_6 = obj.leftTime;
        if(val_6 != 0) 
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_6, writer);
        }
        else
        {
        
        }
        
        int val_7 = obj.totalTime;
        if(val_7 != 0) 
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_7, writer);
        }
        else
        {
        
        }
        
        int val_8 = obj.price;
        if(val_8 != 0) 
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_8, writer);
        }
        else
        {
        
        }
        
        // Fixed32 always takes 4 bytes. The != 0f test also skips -0f, because -0f == 0f. NaN
        // compares unequal to 0f and is therefore written.
        float val_9 = obj.startUpgradeTimestamp;
        if(val_9 != 0f) 
        {
            // The wire type must match the writer call. Fixed32 goes with WriteSingle, and Read
            // uses ReadSingle for field 9.
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_9, writer);
        }
        else
        {
        
        }
        
        float val_10 = obj.endUpgradeTimestamp;
        if(val_10 != 0f) 
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_10, writer);
        }
        else
        {
        
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.ItemInfo Read(pb.ItemInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_18 = reader.ReadInt32();
                obj.ID = val_18;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_16 = reader.ReadInt64();
                obj.uID = val_16;
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_14 = reader.ReadInt32();
                obj.count = val_14;
                continue;
            }
            
            if(call_1 == 4)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_11 = reader.ReadBoolean();
                obj.isOperate = val_11;
                continue;
            }
            
            if(call_1 == 5)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                pb.Energy val_23 = obj.energy;
                SubItemToken val_24 = ProtoReader.StartSubItem(reader);
                pb.Energy val_25 = Read(val_23, reader);
                ProtoReader.EndSubItem(val_24, reader);
                if(val_25 != null)
                {
                    obj.energy = val_25;
                }
                continue;
            }
            
            if(call_1 == 6)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_21 = reader.ReadInt32();
                obj.leftTime = val_21;
                continue;
            }
            
            if(call_1 == 7)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_34 = reader.ReadInt32();
                obj.totalTime = val_34;
                continue;
            }
            
            if(call_1 == 8)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_32 = reader.ReadInt32();
                obj.price = val_32;
                continue;
            }
            
            if(call_1 == 9)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // A 4-byte float read from a Fixed32 field. If the sender used a different wire
                // type here, reading fails.
                float val_30 = reader.ReadSingle();
                obj.startUpgradeTimestamp = val_30;
                continue;
            }
            
            if(call_1 == 10)
            {
                if(obj == null)
                {
                    obj = new pb.ItemInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                float val_27 = reader.ReadSingle();
                obj.endUpgradeTimestamp = val_27;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.ItemInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.ItemInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region LevelBuf
    /// <summary>
    /// Two int32 fields. A LevelBuf with ID and level both 0 encodes to zero bytes plus any
    /// extension data.
    /// </summary>
    private static void Write(pb.LevelBuf obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.LevelBuf)) { ThrowUnexpectedSubtype(typeof(pb.LevelBuf), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        else
        {
        
        }
        
        int val_2 = obj.level;
        if(val_2 != 0) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_2, writer);
        }
        else
        {
        
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.LevelBuf Read(pb.LevelBuf obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.LevelBuf();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_9 = reader.ReadInt32();
                obj.ID = val_9;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.LevelBuf();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_6 = reader.ReadInt32();
                obj.level = val_6;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.LevelBuf();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.LevelBuf();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region LoginRep
    private static void Write(pb.LoginRep obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.LoginRep)) { ThrowUnexpectedSubtype(typeof(pb.LoginRep), obj.GetType()); }
        // Only true is sent. A reply with isSucceed false has no field 1 on the wire.
        bool val_1 = obj.isSucceed;
        if(val_1 == true) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_1, writer);
        }
        else
        {
        
        }
        
        // Field 2 nests a whole LoginReq inside the reply, with its own length prefix and its own
        // extension data.
        if((object)obj.loginReq != null) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken val_2 = ProtoWriter.StartSubItem(obj.loginReq, writer);
            Write(obj.loginReq, writer);
            ProtoWriter.EndSubItem(val_2, writer);
        }

        bool val_3 = obj.isHaveRole;
        if(val_3 == true) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_3, writer);
        }
        else
        {
        
        }
        
        // Field 4 is never written or read in this message. An incoming field 4 therefore falls
        // through to the extension data and is kept.
        int val_4 = obj.ServerTimer;
        if(val_4 != 0) 
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_4, writer);
        }
        else
        {
        
        }
        
        if((object)obj.playerInfo != null) 
        {
            // Header for field 6 with the length-delimited wire type: (6 << 3) | 2 = 50.
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken val_5 = ProtoWriter.StartSubItem(obj.playerInfo, writer);
            Write(obj.playerInfo, writer);
            ProtoWriter.EndSubItem(val_5, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.LoginRep Read(pb.LoginRep obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.LoginRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_4 = reader.ReadBoolean();
                obj.isSucceed = val_4;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.LoginRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                pb.LoginReq val_13 = obj.loginReq;
                SubItemToken val_14 = ProtoReader.StartSubItem(reader);
                pb.LoginReq val_15 = Read(val_13, reader);
                ProtoReader.EndSubItem(val_14, reader);
                if(val_15 != null)
                {
                    obj.loginReq = val_15;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.LoginRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_10 = reader.ReadBoolean();
                obj.isHaveRole = val_10;
                continue;
            }
            
            if(call_1 == 5)
            {
                if(obj == null)
                {
                    obj = new pb.LoginRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_24 = reader.ReadInt32();
                obj.ServerTimer = val_24;
                continue;
            }
            
            if(call_1 == 6)
            {
                if(obj == null)
                {
                    obj = new pb.LoginRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Merges into any existing playerInfo. Repeated field 6 entries combine into one
                // instance.
                pb.PlayerInfo val_20 = obj.playerInfo;
                SubItemToken val_21 = ProtoReader.StartSubItem(reader);
                pb.PlayerInfo val_22 = Read(val_20, reader);
                ProtoReader.EndSubItem(val_21, reader);
                if(val_22 != null)
                {
                    obj.playerInfo = val_22;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.LoginRep();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.LoginRep();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region LoginReq
    /// <summary>
    /// Writes the string fields as UTF-8 length-delimited data. Empty strings are omitted, just
    /// like null ones.
    /// </summary>
    private static void Write(pb.LoginReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.LoginReq)) { ThrowUnexpectedSubtype(typeof(pb.LoginReq), obj.GetType()); }
        int val_1 = obj.ServerID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        else
        {
        
        }
        
        string val_2 = obj.deviceID;
        // Null and empty strings are both skipped, so a reader cannot tell them apart. Either one
        // arrives as the field's existing value.
        if((val_2 != null) && (val_2 != "")) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val_2, writer);
        }
        else
        {
        
        }
        
        bool val_4 = obj.isGuest;
        if(val_4 == true) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_4, writer);
        }
        else
        {
        
        }
        
        string val_5 = obj.account;
        if((val_5 != null) && (val_5 != "")) 
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(val_5, writer);
        }
        else
        {
        
        }
        
        string val_9 = obj.password;
        if((val_9 != null) && (val_9 != "")) 
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(val_9, writer);
        }
        else
        {
        
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.LoginReq Read(pb.LoginReq obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.LoginReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_18 = reader.ReadInt32();
                obj.ServerID = val_18;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.LoginReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // The field is assigned only when a string comes back, so a null result never
                // clears a value already set.
                string val_16 = reader.ReadString();
                if(val_16 != null) 
                {
                    obj.deviceID = val_16;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.LoginReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_13 = reader.ReadBoolean();
                obj.isGuest = val_13;
                continue;
            }
            
            if(call_1 == 4)
            {
                if(obj == null)
                {
                    obj = new pb.LoginReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_24 = reader.ReadString();
                if(val_24 != null) 
                {
                    obj.account = val_24;
                }
                continue;
            }
            
            if(call_1 == 5)
            {
                if(obj == null)
                {
                    obj = new pb.LoginReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_22 = reader.ReadString();
                if(val_22 != null) 
                {
                    obj.password = val_22;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.LoginReq();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.LoginReq();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MailContent
    private static void Write(pb.MailContent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MailContent)) { ThrowUnexpectedSubtype(typeof(pb.MailContent), obj.GetType()); }
        pb.MailType val_1 = obj.type;
        // Mail is the skipped default, so the Mail case inside this switch is never reached
        // from here. Only Report reaches the wire, as 2.
        if(val_1 != pb.MailType.Mail)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Wire numbers are fixed here and do not follow the enum's own values: Mail is 1 and
            // Report is 2. Any other enum value throws instead of being written.
            switch(val_1)
            {
                case pb.MailType.Mail:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case pb.MailType.Report:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val_1);
                    break;
            }
        }
        
        string val_2 = obj.message;
        if((val_2 != null) && (val_2 != "")) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val_2, writer);
        }
        else
        {
        
        }
        if((object)obj.reportInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken val_3 = ProtoWriter.StartSubItem(obj.reportInfo, writer);
            Write(obj.reportInfo, writer);
            ProtoWriter.EndSubItem(val_3, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.MailContent Read(pb.MailContent obj, ProtoReader reader)
    {
        // Holds the decoded enum across loop passes. When field 1 is absent, obj.type is never
        // assigned here and keeps the value it already had.
        pb.MailType val_5 = default(pb.MailType);
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MailContent();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_17 = reader.ReadInt32();
                // The reverse of the write mapping. A wire value other than 1 or 2 throws, so an
                // older reader fails on a newer enum member instead of keeping it.
                switch(val_17)
                {
                    case 1:
                        val_5 = pb.MailType.Mail;
                        break;
                    case 2:
                        val_5 = pb.MailType.Report;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(pb.MailType), val_17);
                        break;
                }
                obj.type = val_5;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MailContent();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_15 = reader.ReadString();
                if(val_15 != null) 
                {
                    obj.message = val_15;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MailContent();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                pb.ReportInfo val_10 = obj.reportInfo;
                SubItemToken val_11 = ProtoReader.StartSubItem(reader);
                // Merges into the existing reportInfo, if one is already set.
                pb.ReportInfo val_12 = Read(val_10, reader);
                ProtoReader.EndSubItem(val_11, reader);
                if(val_12 != null)
                {
                    obj.reportInfo = val_12;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MailContent();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MailContent();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MailDeleteReq
    /// <summary>
    /// Writes each ID in the list as its own field 1 entry, then any extension data.
    /// </summary>
    private static void Write(pb.MailDeleteReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MailDeleteReq)) { ThrowUnexpectedSubtype(typeof(pb.MailDeleteReq), obj.GetType()); }
        // Repeated field 1 carries int64 IDs. Unlike the scalar fields, zero elements are still
        // written.
        List<long> val_2 = obj.uID;
        if(val_2 != null)
        {
            // Written unpacked, with one header per element. For example, [5, 300] becomes 0x08
            // 0x05 0x08 0xAC 0x02. A null list and an empty list both write nothing, so a reader
            // cannot tell them apart.
            foreach(long val_4 in val_2)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(val_4, writer);
            }
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static pb.MailDeleteReq Read(pb.MailDeleteReq obj, ProtoReader reader)
    {
        int val_11;
        while((val_11 = reader.ReadFieldHeader()) > 0)
        {
            if(val_11 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MailDeleteReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Elements are appended after any already present, so reading into an existing
                // object adds to its list instead of replacing it.
                List<long> val_1 = obj.uID;
                if(val_1 == null)
                {
                    val_1 = new List<long>();
                }
                
                // Both repeated encodings are accepted, whatever form this class writes. This lets
                // a packed sender and an unpacked sender both be read.
                if(reader.WireType != WireType.String)
                {
                    // Unpacked form: each element has its own header. TryReadFieldHeader consumes
                    // the next header only when it carries this same field number, so a run of
                    // consecutive entries is read in one pass. Any other field stops the loop and
                    // is handled by the outer loop.
                    int val_8 = reader.FieldNumber;
                    do
                    {
                        val_1.Add(reader.ReadInt64());
                    }
                    while(reader.TryReadFieldHeader(val_8));
                }
                else
                {
                    // Packed form: one length-delimited block of back-to-back varints. For [5,
                    // 300] the block is 0x0A 0x03 0x05 0xAC 0x02. HasSubValue stays true until the
                    // block length is used up.
                    SubItemToken val_6 = ProtoReader.StartSubItem(reader);
                    while(ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        val_1.Add(reader.ReadInt64());
                    }
                    ProtoReader.EndSubItem(val_6, reader);
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MailDeleteReq();
                ProtoReader.NoteObject(obj, reader);
            }
            
            // Unknown fields are kept so they can be written back, just as in the other messages.
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MailDeleteReq();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion
}
