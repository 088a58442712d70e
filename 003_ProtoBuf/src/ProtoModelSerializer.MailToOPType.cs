/*
 * Encodes and decodes pb messages and enums for the protobuf-net TypeModel through static Write
 * and Read pairs chosen by overload. A message Write first rejects any subclass. It then emits
 * each non-default field as a tag plus value, nests child messages between StartSubItem and
 * EndSubItem, and finally appends stored unknown fields. A message Read loops over field headers,
 * creates and registers its target on first need, and routes unknown numbers to extension data. It
 * returns a fresh empty object when no fields arrive. Enum pairs map members to fixed wire
 * integers from 1 upward and raise an exception on any other value.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// Keys 95 to 113 (MailInfo to OPType, and Write for PageTurnReq, whose Read opens
/// ProtoModelSerializer.PageTurnToPlayerGuide.cs) and key 159 (GetRewardReq). Field numbers follow
/// the pb classes; a bare enum is written as field 1.
/// </summary>
public sealed partial class ProtoModelSerializer : TypeModel
{
    #region MailInfo
    /// <summary>
    /// Writes MailInfo fields in number order. A uID of 0, isNew false, and null or empty strings
    /// are all skipped, so the reader leaves those properties at whatever a new object holds. For
    /// example, uID 300 produces tag 0x08 followed by the varint bytes 0xAC 0x02.
    /// </summary>
    private static void Write(pb.MailInfo obj, ProtoWriter writer)
    {
        // Refuses instances of derived types rather than writing them as a plain MailInfo.
        if (obj.GetType() != typeof(pb.MailInfo)) { ThrowUnexpectedSubtype(typeof(pb.MailInfo), obj.GetType()); }
        long val_1 = obj.uID;
        if(val_1 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_1, writer);
        }
        
        // Null and "" are both treated as absent, so after a round trip an empty sender and a null
        // sender look the same. For "ab" the bytes are tag 0x12, length 0x02, then the two
        // characters.
        string val_2 = obj.sender;
        if((val_2 != null) && (val_2 != "")) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val_2, writer);
        }
        
        string val_3 = obj.recipient;
        if((val_3 != null) && (val_3 != "")) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(val_3, writer);
        }
        
        string val_4 = obj.subject;
        if((val_4 != null) && (val_4 != "")) 
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(val_4, writer);
        }
        
        // Field 5 is a nested message with a length-delimited header. StartSubItem and EndSubItem
        // bracket the child so the writer can emit its byte length ahead of its contents. Nothing
        // is written when mailContent is null.
        if((object)obj.mailContent != null) 
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken val_5 = ProtoWriter.StartSubItem(obj.mailContent, writer);
            Write(obj.mailContent, writer);
            ProtoWriter.EndSubItem(val_5, writer);
        }
        
        // Only true is sent; false matches what the reader leaves in place.
        bool val_6 = obj.isNew;
        if(val_6 == true) 
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_6, writer);
        }
        
        string val_7 = obj.time;
        if((val_7 != null) && (val_7 != "")) 
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(val_7, writer);
        }
        
        // Runs last, so unknown fields captured when this object was read follow the known ones.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. obj may be an existing instance: fields present overwrite its values, and fields
    /// absent leave them untouched.
    /// </summary>
    private static pb.MailInfo Read(pb.MailInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                // Creates the target only when a field arrives, and registers it through
                // NoteObject before filling it. Each branch repeats this because any field number
                // may come first.
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Each scalar field is assigned as read, so a duplicated field 1 overwrites the
                // earlier uID.
                long val_1 = reader.ReadInt64();
                obj.uID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Only a non-null result replaces sender, so a null from the reader keeps the
                // current value.
                string val_2 = reader.ReadString();
                if(val_2 != null) 
                {
                    obj.sender = val_2;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_3 = reader.ReadString();
                if(val_3 != null) 
                {
                    obj.recipient = val_3;
                }
                continue;
            }
            
            if(call_1 == 4)
            {
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_4 = reader.ReadString();
                if(val_4 != null) 
                {
                    obj.subject = val_4;
                }
                continue;
            }
            
            if(call_1 == 5)
            {
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // StartSubItem reads the length prefix and bounds the nested read to it. The
                // current mailContent is handed to the nested reader as its target.
                SubItemToken val_5 = ProtoReader.StartSubItem(reader);
                pb.MailContent val_5_read = Read(obj.mailContent, reader);
                ProtoReader.EndSubItem(val_5, reader);
                if(val_5_read != null)
                {
                    obj.mailContent = val_5_read;
                }
                continue;
            }
            
            if(call_1 == 6)
            {
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // A present field 6 sets isNew to whatever was sent, including false.
                bool val_6 = reader.ReadBoolean();
                obj.isNew = val_6;
                continue;
            }
            
            if(call_1 == 7)
            {
                if(obj == null)
                {
                    obj = new pb.MailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_7 = reader.ReadString();
                if(val_7 != null) 
                {
                    obj.time = val_7;
                }
                continue;
            }
            
            // Any number other than 1 to 7 reaches here. AppendExtensionData stores the raw field
            // on obj so that Write can emit it again.
            if(obj == null)
            {
                obj = new pb.MailInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        // An empty payload still yields a new, registered object rather than null. This is the
        // case for a MailInfo whose fields were all at their defaults when written, which encodes
        // to zero bytes.
        if(obj == null)
        {
            obj = new pb.MailInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MailType
    /// <summary>
    /// Writes the enum as a standalone value. Mail becomes 1 and Report 2. Any other numeric value
    /// of the enum, such as one made by a cast, goes to ThrowEnumException.
    /// </summary>
    private static void Write(pb.MailType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case pb.MailType.Mail:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pb.MailType.Report:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads only the varint, so the caller must already have consumed the field header. The result
    /// comes from the wire value alone: 2 returns Report, while 0 or 3 raises an enum exception.
    /// </summary>
    private static pb.MailType Read(pb.MailType obj, ProtoReader reader)
    {
        int val_1 = reader.ReadInt32();
        switch(val_1)
        {
            case 1:
                return pb.MailType.Mail;
            case 2:
                return pb.MailType.Report;
            default:
                reader.ThrowEnumException(typeof(pb.MailType), val_1);
                return default(pb.MailType);
        }
    }
    #endregion

    #region MainTaskType
    /// <summary>
    /// Same standalone scheme for six members, from ROLE_TYPE as 1 through RESOURCE_TYPE as 6, in
    /// the order of the switch.
    /// </summary>
    private static void Write(pb.MainTaskType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case pb.MainTaskType.ROLE_TYPE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pb.MainTaskType.ARMY_TYPE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case pb.MainTaskType.BUILD_TYPE:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case pb.MainTaskType.LEVEL_TYPE:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case pb.MainTaskType.TECH_TYPE:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case pb.MainTaskType.RESOURCE_TYPE:
                ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Inverse of the writer above, for example wire 4 gives LEVEL_TYPE. Values outside 1 to 6
    /// raise an enum exception instead of being cast through.
    /// </summary>
    private static pb.MainTaskType Read(pb.MainTaskType obj, ProtoReader reader)
    {
        int val_1 = reader.ReadInt32();
        switch(val_1)
        {
            case 1:
                return pb.MainTaskType.ROLE_TYPE;
            case 2:
                return pb.MainTaskType.ARMY_TYPE;
            case 3:
                return pb.MainTaskType.BUILD_TYPE;
            case 4:
                return pb.MainTaskType.LEVEL_TYPE;
            case 5:
                return pb.MainTaskType.TECH_TYPE;
            case 6:
                return pb.MainTaskType.RESOURCE_TYPE;
            default:
                reader.ThrowEnumException(typeof(pb.MainTaskType), val_1);
                return default(pb.MainTaskType);
        }
    }
    #endregion

    #region MessageContent
    /// <summary>
    /// Writes contentType, msg and reportInfo as fields 1 to 3, after the same exact-type check as
    /// the other message writers.
    /// </summary>
    private static void Write(pb.MessageContent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MessageContent)) { ThrowUnexpectedSubtype(typeof(pb.MessageContent), obj.GetType()); }
        pb.MessageContentType val_1 = obj.contentType;
        // contentType is skipped when it equals MSG_CONTENT_TYPE_STR, so that member is never sent
        // as field 1. Read leaves contentType untouched when field 1 is absent, so the round trip
        // holds only if a fresh object already holds MSG_CONTENT_TYPE_STR.
        if(val_1 != pb.MessageContentType.MSG_CONTENT_TYPE_STR)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // BATTLE_REPORT is sent as 2 and ACHIEVEMENT as 3. An unmapped numeric value raises an
            // exception.
            switch(val_1)
            {
                case pb.MessageContentType.MSG_CONTENT_TYPE_STR:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case pb.MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case pb.MessageContentType.MSG_CONTENT_TYPE_ACHIEVEMENT:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val_1);
                    break;
            }
        }
        
        // Null and empty msg are both omitted.
        string val_2 = obj.msg;
        if((val_2 != null) && (val_2 != "")) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val_2, writer);
        }
        
        // reportInfo is nested as a length-delimited sub-message and omitted when null.
        if((object)obj.reportInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken val_3 = ProtoWriter.StartSubItem(obj.reportInfo, writer);
            Write(obj.reportInfo, writer);
            ProtoWriter.EndSubItem(val_3, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 3 into obj, creating it on the first field. Field 1 is translated inline
    /// by its own switch, since the loop has already consumed its header.
    /// </summary>
    private static pb.MessageContent Read(pb.MessageContent obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MessageContent();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                switch(val_1)
                {
                    case 1:
                        obj.contentType = pb.MessageContentType.MSG_CONTENT_TYPE_STR;
                        break;
                    case 2:
                        obj.contentType = pb.MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT;
                        break;
                    case 3:
                        obj.contentType = pb.MessageContentType.MSG_CONTENT_TYPE_ACHIEVEMENT;
                        break;
                    default:
                        // A wire value outside 1 to 3, for example 7, raises an exception and ends
                        // the read.
                        reader.ThrowEnumException(typeof(pb.MessageContentType), val_1);
                        break;
                }
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MessageContent();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                string val_2 = reader.ReadString();
                if(val_2 != null) 
                {
                    obj.msg = val_2;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MessageContent();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_3 = ProtoReader.StartSubItem(reader);
                // Hands the current reportInfo to the nested reader, and stores the result only
                // when it is non-null.
                pb.ReportInfo val_3_read = Read(obj.reportInfo, reader);
                ProtoReader.EndSubItem(val_3, reader);
                if(val_3_read != null)
                {
                    obj.reportInfo = val_3_read;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MessageContent();
                ProtoReader.NoteObject(obj, reader);
            }
            
            // Unrecognised numbers are kept on obj for later re-emission.
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MessageContent();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MessageContentType
    /// <summary>
    /// Standalone form of the same mapping used inline above: STR 1, BATTLE_REPORT 2, ACHIEVEMENT
    /// 3.
    /// </summary>
    private static void Write(pb.MessageContentType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case pb.MessageContentType.MSG_CONTENT_TYPE_STR:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pb.MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case pb.MessageContentType.MSG_CONTENT_TYPE_ACHIEVEMENT:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Wire 1 to 3 map back to the three members; any other value raises an enum exception.
    /// </summary>
    private static pb.MessageContentType Read(pb.MessageContentType obj, ProtoReader reader)
    {
        int val_1 = reader.ReadInt32();
        switch(val_1)
        {
            case 1:
                return pb.MessageContentType.MSG_CONTENT_TYPE_STR;
            case 2:
                return pb.MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT;
            case 3:
                return pb.MessageContentType.MSG_CONTENT_TYPE_ACHIEVEMENT;
            default:
                reader.ThrowEnumException(typeof(pb.MessageContentType), val_1);
                return default(pb.MessageContentType);
        }
    }
    #endregion

    #region MessageInfo
    /// <summary>
    /// Writes the message type as field 1 and sender and recipient as two separate nested
    /// ChaterInfo messages in fields 2 and 3. messageContent follows as field 4, encoded by the
    /// MessageContent writer above.
    /// </summary>
    private static void Write(pb.MessageInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MessageInfo)) { ThrowUnexpectedSubtype(typeof(pb.MessageInfo), obj.GetType()); }
        pb.MessageType val_1 = obj.type;
        // WHISPER is the skipped value. A whisper therefore carries no field 1 and relies on the
        // reader's object already holding WHISPER.
        if(val_1 != pb.MessageType.MSG_CHAT_TYPE_WHISPER)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch(val_1)
            {
                case pb.MessageType.MSG_CHAT_TYPE_WHISPER:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case pb.MessageType.MSG_CHAT_TYPE_GUILD:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case pb.MessageType.MSG_CHAT_TYPE_SYSTEM:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val_1);
                    break;
            }
        }
        
        // Each nested field is written only when non-null. sender and recipient are serialized
        // independently, even if both refer to the same object.
        if((object)obj.sender != null) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken val_2 = ProtoWriter.StartSubItem(obj.sender, writer);
            Write(obj.sender, writer);
            ProtoWriter.EndSubItem(val_2, writer);
        }
        
        if((object)obj.recipient != null) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken val_3 = ProtoWriter.StartSubItem(obj.recipient, writer);
            Write(obj.recipient, writer);
            ProtoWriter.EndSubItem(val_3, writer);
        }
        
        if((object)obj.messageContent != null) 
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken val_4 = ProtoWriter.StartSubItem(obj.messageContent, writer);
            Write(obj.messageContent, writer);
            ProtoWriter.EndSubItem(val_4, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the writer. Wire 1 to 4 set type, fields 2 and 3 each read a ChaterInfo, and field 4
    /// goes through the MessageContent reader above, which updates an existing instance in place.
    /// </summary>
    private static pb.MessageInfo Read(pb.MessageInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MessageInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Field 1 is decoded inline; WHISPER 1, GUILD 2, ALL_PLAYER 3 and SYSTEM 4 match
                // the writer.
                int val_1 = reader.ReadInt32();
                switch(val_1)
                {
                    case 1:
                        obj.type = pb.MessageType.MSG_CHAT_TYPE_WHISPER;
                        break;
                    case 2:
                        obj.type = pb.MessageType.MSG_CHAT_TYPE_GUILD;
                        break;
                    case 3:
                        obj.type = pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER;
                        break;
                    case 4:
                        obj.type = pb.MessageType.MSG_CHAT_TYPE_SYSTEM;
                        break;
                    default:
                        // Values other than 1 to 4 raise an enum exception.
                        reader.ThrowEnumException(typeof(pb.MessageType), val_1);
                        break;
                }
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MessageInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_2 = ProtoReader.StartSubItem(reader);
                // The current sender is handed to the nested reader as its target; only a non-null
                // result is stored.
                pb.ChaterInfo val_2_read = Read(obj.sender, reader);
                ProtoReader.EndSubItem(val_2, reader);
                if(val_2_read != null)
                {
                    obj.sender = val_2_read;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MessageInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_3 = ProtoReader.StartSubItem(reader);
                pb.ChaterInfo val_3_read = Read(obj.recipient, reader);
                ProtoReader.EndSubItem(val_3, reader);
                if(val_3_read != null)
                {
                    obj.recipient = val_3_read;
                }
                continue;
            }
            
            if(call_1 == 4)
            {
                if(obj == null)
                {
                    obj = new pb.MessageInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_4 = ProtoReader.StartSubItem(reader);
                // Since the MessageContent reader fills a passed instance, a second field 4
                // updates the same object rather than replacing it.
                pb.MessageContent val_4_read = Read(obj.messageContent, reader);
                ProtoReader.EndSubItem(val_4, reader);
                if(val_4_read != null)
                {
                    obj.messageContent = val_4_read;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MessageInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MessageInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MessageType
    /// <summary>
    /// Standalone encoding of the four message types as 1 to 4.
    /// </summary>
    private static void Write(pb.MessageType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case pb.MessageType.MSG_CHAT_TYPE_WHISPER:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_GUILD:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_SYSTEM:
                ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads the varint directly, with the header already consumed. For example, wire 3 gives
    /// MSG_CHAT_TYPE_ALL_PLAYER.
    /// </summary>
    private static pb.MessageType Read(pb.MessageType obj, ProtoReader reader)
    {
        int val_1 = reader.ReadInt32();
        switch(val_1)
        {
            case 1:
                return pb.MessageType.MSG_CHAT_TYPE_WHISPER;
            case 2:
                return pb.MessageType.MSG_CHAT_TYPE_GUILD;
            case 3:
                return pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER;
            case 4:
                return pb.MessageType.MSG_CHAT_TYPE_SYSTEM;
            default:
                reader.ThrowEnumException(typeof(pb.MessageType), val_1);
                return default(pb.MessageType);
        }
    }
    #endregion

    #region MotherShipEquipInfo
    /// <summary>
    /// Writes seven scalar fields, 1 to 7, each omitted at its default: 0 for the integers and
    /// false for isUnlocked. needTechPoint and techPoint are separate fields 6 and 7, and no
    /// relation between them is checked here.
    /// </summary>
    private static void Write(pb.MotherShipEquipInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipEquipInfo)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipEquipInfo), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        long val_2 = obj.uID;
        if(val_2 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_2, writer);
        }
        
        int val_3 = obj.level;
        if(val_3 != 0) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_3, writer);
        }
        
        int val_4 = obj.buffValue;
        if(val_4 != 0) 
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_4, writer);
        }
        
        // Only true is written; on the wire that is tag 0x28 followed by the byte 0x01.
        bool val_5 = obj.isUnlocked;
        if(val_5 == true) 
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_5, writer);
        }
        
        int val_6 = obj.needTechPoint;
        if(val_6 != 0) 
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_6, writer);
        }
        
        int val_7 = obj.techPoint;
        if(val_7 != 0) 
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_7, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 7 into obj, each a single varint assigned directly. A repeated number
    /// overwrites the earlier value, and any other number goes to extension data.
    /// </summary>
    private static pb.MotherShipEquipInfo Read(pb.MotherShipEquipInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // ReadInt32 matches the WriteInt32 used for ID; uID uses the 64-bit pair.
                int val_1 = reader.ReadInt32();
                obj.ID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_2 = reader.ReadInt64();
                obj.uID = val_2;
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_3 = reader.ReadInt32();
                obj.level = val_3;
                continue;
            }
            
            if(call_1 == 4)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_4 = reader.ReadInt32();
                obj.buffValue = val_4;
                continue;
            }
            
            if(call_1 == 5)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_5 = reader.ReadBoolean();
                obj.isUnlocked = val_5;
                continue;
            }
            
            if(call_1 == 6)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_6 = reader.ReadInt32();
                obj.needTechPoint = val_6;
                continue;
            }
            
            if(call_1 == 7)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_7 = reader.ReadInt32();
                obj.techPoint = val_7;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipEquipInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipEquipInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipEquipSkillRep
    /// <summary>
    /// A success flag plus two optional nested messages: equipment info in field 2 and skill info
    /// in field 3. Each is delegated to its type's writer above, between sub-item markers.
    /// </summary>
    private static void Write(pb.MotherShipEquipSkillRep obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipEquipSkillRep)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipEquipSkillRep), obj.GetType()); }
        bool val_1 = obj.isSuccess;
        if(val_1 == true) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_1, writer);
        }
        
        if((object)obj.motherShipEquipInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken val_2 = ProtoWriter.StartSubItem(obj.motherShipEquipInfo, writer);
            Write(obj.motherShipEquipInfo, writer);
            ProtoWriter.EndSubItem(val_2, writer);
        }
        
        if((object)obj.motherShipSkillInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken val_3 = ProtoWriter.StartSubItem(obj.motherShipSkillInfo, writer);
            Write(obj.motherShipSkillInfo, writer);
            ProtoWriter.EndSubItem(val_3, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes the reply. Field 2 and field 3 go through the MotherShipEquipInfo and
    /// MotherShipSkillInfo readers above with the current values, so their fields are updated in
    /// place.
    /// </summary>
    private static pb.MotherShipEquipSkillRep Read(pb.MotherShipEquipSkillRep obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipSkillRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_1 = reader.ReadBoolean();
                obj.isSuccess = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipSkillRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_2 = ProtoReader.StartSubItem(reader);
                // With a null current value the nested reader creates a new instance; otherwise it
                // updates the existing one.
                pb.MotherShipEquipInfo val_2_read = Read(obj.motherShipEquipInfo, reader);
                ProtoReader.EndSubItem(val_2, reader);
                if(val_2_read != null)
                {
                    obj.motherShipEquipInfo = val_2_read;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipSkillRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_3 = ProtoReader.StartSubItem(reader);
                pb.MotherShipSkillInfo val_3_read = Read(obj.motherShipSkillInfo, reader);
                ProtoReader.EndSubItem(val_3, reader);
                if(val_3_read != null)
                {
                    obj.motherShipSkillInfo = val_3_read;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipEquipSkillRep();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipEquipSkillRep();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipEquipSkillReq
    /// <summary>
    /// Three scalars: ID as 32-bit field 1, and uID and motherShipuID as 64-bit fields 2 and 3. Any
    /// of them at 0 is left out, so a request whose three values are 0 writes no known fields.
    /// </summary>
    private static void Write(pb.MotherShipEquipSkillReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipEquipSkillReq)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipEquipSkillReq), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        long val_2 = obj.uID;
        if(val_2 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_2, writer);
        }
        
        long val_3 = obj.motherShipuID;
        if(val_3 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_3, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of fields 1 to 3 reads one varint. ReadInt64 for fields 2 and 3 matches their 64-bit
    /// writes.
    /// </summary>
    private static pb.MotherShipEquipSkillReq Read(pb.MotherShipEquipSkillReq obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipSkillReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                obj.ID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipSkillReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_2 = reader.ReadInt64();
                obj.uID = val_2;
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipEquipSkillReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_3 = reader.ReadInt64();
                obj.motherShipuID = val_3;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipEquipSkillReq();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipEquipSkillReq();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipInfo
    /// <summary>
    /// Writes two ids, a status enum, two repeated nested lists, two times and a nested Energy, as
    /// fields 1 to 8.
    /// </summary>
    private static void Write(pb.MotherShipInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipInfo)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipInfo), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        long val_2 = obj.uID;
        if(val_2 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_2, writer);
        }
        
        pb.MotherShipStatus val_3 = obj.status;
        // status is skipped when it is All, so All survives a round trip only if a new
        // MotherShipInfo already holds All. Have is sent as 2 and Prodution as 3.
        if(val_3 != pb.MotherShipStatus.All)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch(val_3)
            {
                case pb.MotherShipStatus.All:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case pb.MotherShipStatus.Have:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case pb.MotherShipStatus.Prodution:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val_3);
                    break;
            }
        }
        
        // Repeated field 4: each element gets its own header and length prefix, so three items
        // produce three field-4 entries. A null list and an empty list both write nothing, and the
        // reader cannot tell them apart.
        List<pb.MotherShipEquipInfo> val_4 = obj.equip;
        if(val_4 != null)
        {
            foreach(pb.MotherShipEquipInfo val_item in val_4)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken val_token = ProtoWriter.StartSubItem(val_item, writer);
                Write(val_item, writer);
                ProtoWriter.EndSubItem(val_token, writer);
            }
        }
        
        // Field 5 encodes the skill list the same way, one entry per element.
        List<pb.MotherShipSkillInfo> val_5 = obj.skill;
        if(val_5 != null)
        {
            foreach(pb.MotherShipSkillInfo val_item in val_5)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken val_token = ProtoWriter.StartSubItem(val_item, writer);
                Write(val_item, writer);
                ProtoWriter.EndSubItem(val_token, writer);
            }
        }
        
        // leftTime and totalTime are written independently, each only when non-zero.
        int val_6 = obj.leftTime;
        if(val_6 != 0) 
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_6, writer);
        }
        
        int val_7 = obj.totalTime;
        if(val_7 != 0) 
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_7, writer);
        }
        
        // energy is nested under field 8 and omitted when null.
        if((object)obj.energy != null) 
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken val_8 = ProtoWriter.StartSubItem(obj.energy, writer);
            Write(obj.energy, writer);
            ProtoWriter.EndSubItem(val_8, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes into obj, appending repeated items rather than replacing the lists. Reading into an
    /// object that already has entries keeps them and adds the new ones after.
    /// </summary>
    private static pb.MotherShipInfo Read(pb.MotherShipInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                obj.ID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_2 = reader.ReadInt64();
                obj.uID = val_2;
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Wire 1 to 3 set status; any other value raises an enum exception.
                int val_3 = reader.ReadInt32();
                switch(val_3)
                {
                    case 1:
                        obj.status = pb.MotherShipStatus.All;
                        break;
                    case 2:
                        obj.status = pb.MotherShipStatus.Have;
                        break;
                    case 3:
                        obj.status = pb.MotherShipStatus.Prodution;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(pb.MotherShipStatus), val_3);
                        break;
                }
                continue;
            }
            
            if(call_1 == 4)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Appends to the list the object already holds, so obj.equip must be non-null at
                // this point.
                List<pb.MotherShipEquipInfo> val_4 = obj.equip;
                int val_field = reader.FieldNumber;
                // Reads one element per pass with a null target, so each element is a new
                // instance. TryReadFieldHeader consumes the next header only if it repeats field
                // 4. A later, non-adjacent field 4 comes back through the outer loop and is
                // appended as well.
                do
                {
                    SubItemToken val_token = ProtoReader.StartSubItem(reader);
                    pb.MotherShipEquipInfo val_item = Read((pb.MotherShipEquipInfo)null, reader);
                    ProtoReader.EndSubItem(val_token, reader);
                    val_4.Add(val_item);
                }
                while(reader.TryReadFieldHeader(val_field));
                continue;
            }
            
            if(call_1 == 5)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Field 5 fills the skill list with the same loop, and likewise requires obj.skill
                // to be non-null.
                List<pb.MotherShipSkillInfo> val_5 = obj.skill;
                int val_field = reader.FieldNumber;
                do
                {
                    SubItemToken val_token = ProtoReader.StartSubItem(reader);
                    // An empty sub-item still yields a new MotherShipSkillInfo with default
                    // values, and it is added to the list.
                    pb.MotherShipSkillInfo val_item = Read((pb.MotherShipSkillInfo)null, reader);
                    ProtoReader.EndSubItem(val_token, reader);
                    val_5.Add(val_item);
                }
                while(reader.TryReadFieldHeader(val_field));
                continue;
            }
            
            if(call_1 == 6)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_6 = reader.ReadInt32();
                obj.leftTime = val_6;
                continue;
            }
            
            if(call_1 == 7)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_7 = reader.ReadInt32();
                obj.totalTime = val_7;
                continue;
            }
            
            if(call_1 == 8)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // The current energy is handed to the nested reader; a non-null result is stored.
                SubItemToken val_8 = ProtoReader.StartSubItem(reader);
                pb.Energy val_8_read = Read(obj.energy, reader);
                ProtoReader.EndSubItem(val_8, reader);
                if(val_8_read != null)
                {
                    obj.energy = val_8_read;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipRep
    /// <summary>
    /// A success flag plus one nested MotherShipInfo in field 2, written through the writer above,
    /// so its status and list rules apply.
    /// </summary>
    private static void Write(pb.MotherShipRep obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipRep)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipRep), obj.GetType()); }
        bool val_1 = obj.isSuccess;
        if(val_1 == true) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_1, writer);
        }
        
        if((object)obj.motherShipInfo != null) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken val_2 = ProtoWriter.StartSubItem(obj.motherShipInfo, writer);
            Write(obj.motherShipInfo, writer);
            ProtoWriter.EndSubItem(val_2, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 2 is read by the MotherShipInfo reader with the current value. A second field 2
    /// therefore updates the same object and appends to its existing lists.
    /// </summary>
    private static pb.MotherShipRep Read(pb.MotherShipRep obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_1 = reader.ReadBoolean();
                obj.isSuccess = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_2 = ProtoReader.StartSubItem(reader);
                pb.MotherShipInfo val_2_read = Read(obj.motherShipInfo, reader);
                ProtoReader.EndSubItem(val_2, reader);
                if(val_2_read != null)
                {
                    obj.motherShipInfo = val_2_read;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipRep();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipRep();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipReq
    /// <summary>
    /// ID as 32-bit field 1 and uID as 64-bit field 2, each dropped when 0.
    /// </summary>
    private static void Write(pb.MotherShipReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipReq)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipReq), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        long val_2 = obj.uID;
        if(val_2 != 0L) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_2, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the two varints; anything else is kept as extension data.
    /// </summary>
    private static pb.MotherShipReq Read(pb.MotherShipReq obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                obj.ID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                long val_2 = reader.ReadInt64();
                obj.uID = val_2;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipReq();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipReq();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipSkillInfo
    /// <summary>
    /// Writes only ID and isUnlocked. A locked skill with ID 0 encodes to no known fields.
    /// </summary>
    private static void Write(pb.MotherShipSkillInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.MotherShipSkillInfo)) { ThrowUnexpectedSubtype(typeof(pb.MotherShipSkillInfo), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        bool val_2 = obj.isUnlocked;
        if(val_2 == true) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_2, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes fields 1 and 2. An empty sub-item yields a new object holding the defaults, which
    /// the MotherShipInfo list reader still appends.
    /// </summary>
    private static pb.MotherShipSkillInfo Read(pb.MotherShipSkillInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipSkillInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                obj.ID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.MotherShipSkillInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_2 = reader.ReadBoolean();
                obj.isUnlocked = val_2;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.MotherShipSkillInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.MotherShipSkillInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region MotherShipStatus
    /// <summary>
    /// Standalone mapping: All 1, Have 2, Prodution 3. All is written here, unlike the inline
    /// status field in MotherShipInfo, which omits it.
    /// </summary>
    private static void Write(pb.MotherShipStatus obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case pb.MotherShipStatus.All:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pb.MotherShipStatus.Have:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case pb.MotherShipStatus.Prodution:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads the varint only, with the header already consumed. For example, wire 2 returns Have.
    /// </summary>
    private static pb.MotherShipStatus Read(pb.MotherShipStatus obj, ProtoReader reader)
    {
        int val_1 = reader.ReadInt32();
        switch(val_1)
        {
            case 1:
                return pb.MotherShipStatus.All;
            case 2:
                return pb.MotherShipStatus.Have;
            case 3:
                return pb.MotherShipStatus.Prodution;
            default:
                reader.ThrowEnumException(typeof(pb.MotherShipStatus), val_1);
                return default(pb.MotherShipStatus);
        }
    }
    #endregion

    #region NoInGuildRep
    /// <summary>
    /// A success flag plus two nested messages, guildInfoList in field 2 and guildInviteList in
    /// field 3. Each is a single sub-message, not a repeated field, and is omitted when null.
    /// </summary>
    private static void Write(pb.NoInGuildRep obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.NoInGuildRep)) { ThrowUnexpectedSubtype(typeof(pb.NoInGuildRep), obj.GetType()); }
        bool val_1 = obj.isSuccess;
        if(val_1 == true) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_1, writer);
        }
        
        if((object)obj.guildInfoList != null) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken val_2 = ProtoWriter.StartSubItem(obj.guildInfoList, writer);
            Write(obj.guildInfoList, writer);
            ProtoWriter.EndSubItem(val_2, writer);
        }
        
        if((object)obj.guildInviteList != null) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken val_3 = ProtoWriter.StartSubItem(obj.guildInviteList, writer);
            Write(obj.guildInviteList, writer);
            ProtoWriter.EndSubItem(val_3, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes the flag and both nested messages, handing each current value to its nested reader
    /// as the target.
    /// </summary>
    private static pb.NoInGuildRep Read(pb.NoInGuildRep obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.NoInGuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                bool val_1 = reader.ReadBoolean();
                obj.isSuccess = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.NoInGuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                // Only a non-null result from the nested reader replaces guildInfoList.
                SubItemToken val_2 = ProtoReader.StartSubItem(reader);
                pb.GuildInfoList val_2_read = Read(obj.guildInfoList, reader);
                ProtoReader.EndSubItem(val_2, reader);
                if(val_2_read != null)
                {
                    obj.guildInfoList = val_2_read;
                }
                continue;
            }
            
            if(call_1 == 3)
            {
                if(obj == null)
                {
                    obj = new pb.NoInGuildRep();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                SubItemToken val_3 = ProtoReader.StartSubItem(reader);
                pb.GuildInviteList val_3_read = Read(obj.guildInviteList, reader);
                ProtoReader.EndSubItem(val_3, reader);
                if(val_3_read != null)
                {
                    obj.guildInviteList = val_3_read;
                }
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.NoInGuildRep();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.NoInGuildRep();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region ObjectInfo
    /// <summary>
    /// Two int fields, ID and count. For example, ID 5 with count 0 writes only tag 0x08 and byte
    /// 0x05, and the reader leaves count at its default.
    /// </summary>
    private static void Write(pb.ObjectInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.ObjectInfo)) { ThrowUnexpectedSubtype(typeof(pb.ObjectInfo), obj.GetType()); }
        int val_1 = obj.ID;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        int val_2 = obj.count;
        if(val_2 != 0) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_2, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of fields 1 and 2 sets one int, and later duplicates overwrite earlier ones.
    /// </summary>
    private static pb.ObjectInfo Read(pb.ObjectInfo obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.ObjectInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                obj.ID = val_1;
                continue;
            }
            
            if(call_1 == 2)
            {
                if(obj == null)
                {
                    obj = new pb.ObjectInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_2 = reader.ReadInt32();
                obj.count = val_2;
                continue;
            }
            
            if(obj == null)
            {
                obj = new pb.ObjectInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.ObjectInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion

    #region OPType
    /// <summary>
    /// Create is sent as 1 and Other as 2; any other value raises an exception.
    /// </summary>
    private static void Write(pb.OPType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(obj)
        {
            case pb.OPType.Create:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case pb.OPType.Other:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads the raw varint, for example wire 1 gives Create; other values raise an enum exception.
    /// </summary>
    private static pb.OPType Read(pb.OPType obj, ProtoReader reader)
    {
        int val_1 = reader.ReadInt32();
        switch(val_1)
        {
            case 1:
                return pb.OPType.Create;
            case 2:
                return pb.OPType.Other;
            default:
                reader.ThrowEnumException(typeof(pb.OPType), val_1);
                return default(pb.OPType);
        }
    }
    #endregion

    #region PageTurnReq
    /// <summary>
    /// Writes currPage as field 1 when non-zero, then any stored unknown fields. A currPage of 0
    /// produces only the extension data.
    /// </summary>
    private static void Write(pb.PageTurnReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.PageTurnReq)) { ThrowUnexpectedSubtype(typeof(pb.PageTurnReq), obj.GetType()); }
        int val_1 = obj.currPage;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    #endregion

    #region GetRewardReq
    /// <summary>
    /// day is the only known field, written as field 1 when non-zero. A negative day is accepted
    /// and, as a plain varint, costs ten bytes.
    /// </summary>
    private static void Write(pb.GetRewardReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(pb.GetRewardReq)) { ThrowUnexpectedSubtype(typeof(pb.GetRewardReq), obj.GetType()); }
        int val_1 = obj.day;
        if(val_1 != 0) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_1, writer);
        }
        
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 into day. An empty payload still returns a new object with day at its default.
    /// </summary>
    private static pb.GetRewardReq Read(pb.GetRewardReq obj, ProtoReader reader)
    {
        int call_1;
        while((call_1 = reader.ReadFieldHeader()) > 0)
        {
            if(call_1 == 1)
            {
                if(obj == null)
                {
                    obj = new pb.GetRewardReq();
                    ProtoReader.NoteObject(obj, reader);
                }
                
                int val_1 = reader.ReadInt32();
                obj.day = val_1;
                continue;
            }
            
            // Any other number is preserved as extension data and emitted again by the writer
            // above.
            if(obj == null)
            {
                obj = new pb.GetRewardReq();
                ProtoReader.NoteObject(obj, reader);
            }
            
            reader.AppendExtensionData(obj);
        }
        
        if(obj == null)
        {
            obj = new pb.GetRewardReq();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    #endregion
}
