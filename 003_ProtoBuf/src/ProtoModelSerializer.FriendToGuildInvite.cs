public sealed partial class ProtoModelSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a FriendAddRep into the protobuf stream as field 1 (the success flag) and field 2
    /// (a nested FriendInfo message), then appends any unknown fields kept on the object. Fields
    /// that hold their default value are not written, so a failed response with no friend info
    /// produces no bytes of its own.
    /// </summary>
    private static void Write(pb.FriendAddRep obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact FriendAddRep type is accepted. An instance of a derived class throws here
        // rather than being written with only the base fields.
        if(obj.GetType()!=typeof(pb.FriendAddRep))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.FriendAddRep), obj.GetType());
        }
        bool field_isSucceed = obj.isSucceed;
        // A bool is written only when true, so false never reaches the wire. A reader sees the
        // missing field as false on a fresh object. When merging into an existing object, the old
        // value is kept instead.
        if(field_isSucceed)
        {
            // The key byte is (field << 3) | wire type. For field 1 with Variant (0) this is 8,
            // followed by the varint 1 for true.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(field_isSucceed, dest);
        }
        pb.FriendInfo field_friendInfo = obj.friendInfo;
        // A null friendInfo is omitted entirely. The reader then leaves the property untouched.
        if(field_friendInfo != null)
        {
            // Nested messages use the length-delimited wire type. For field 2 the key is (2 << 3)
            // | 2 = 18.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem must wrap the nested Write as a pair. The token lets the
            // writer fill in the length prefix of the nested bytes once they are known.
            global::ProtoBuf.SubItemToken token_friendInfo = global::ProtoBuf.ProtoWriter.StartSubItem(field_friendInfo, dest);
            // Overload resolution on the static type pb.FriendInfo selects the FriendInfo writer
            // below.
            Write(field_friendInfo, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_friendInfo, dest);
        }
        // Fields the reader did not recognise were stored on the object. They are written back
        // last, after all known fields, so they survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a FriendAddRep and merges it into obj. When obj is null, a new instance is created.
    /// Fields absent from the stream keep whatever value obj already had. The method returns obj,
    /// or the instance it created.
    /// </summary>
    private static pb.FriendAddRep Read(pb.FriendAddRep obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order, and a repeated field number simply overwrites the
        // earlier value.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    // The object is created lazily on the first field of any kind. NoteObject
                    // registers the new instance with the reader straight after construction,
                    // before any of its fields are filled.
                    if(obj == null) { obj = new pb.FriendAddRep(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool field_isSucceed = source.ReadBoolean();
                    obj.isSucceed = field_isSucceed;
                    break;
                case 2:
                    if(obj == null) { obj = new pb.FriendAddRep(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The nested message is read between StartSubItem and EndSubItem. This
                    // confines the inner Read loop to the sub-item's bytes: the inner
                    // ReadFieldHeader returns 0 at its end instead of consuming the outer
                    // message's fields.
                    global::ProtoBuf.SubItemToken token_friendInfo = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    pb.FriendInfo field_friendInfo = obj.friendInfo;
                    // The existing friendInfo is passed in, so a second occurrence of field 2
                    // merges into the same FriendInfo instead of replacing it. For example, a
                    // first chunk carrying uID and a second carrying name yield one object with
                    // both.
                    field_friendInfo = Read(field_friendInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_friendInfo, source);
                    // The FriendInfo reader never returns null, so this assignment always happens
                    // once field 2 has been read.
                    if(field_friendInfo != null) obj.friendInfo = field_friendInfo;
                    break;
                default:
                    // Any unrecognised field number is kept as extension data on the object rather
                    // than dropped. Write later re-emits it through AppendExtensionData.
                    if(obj == null) { obj = new pb.FriendAddRep(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, or an empty sub-item, still yields a non-null default instance.
        // Callers therefore never receive null from this method.
        if(obj == null) { obj = new pb.FriendAddRep(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes FriendInfo's eight fields in field-number order, from uID (1) to isMale (8), then the
    /// unknown fields. Zero numbers, false flags and null or empty strings are all skipped.
    /// </summary>
    private static void Write(pb.FriendInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.FriendInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.FriendInfo), obj.GetType());
        }
        long field_uID = obj.uID;
        // A uID of 0 is indistinguishable on the wire from an absent uID. Both read back as 0 on a
        // new object.
        if(field_uID != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(field_uID, dest);
        }
        string field_name = obj.name;
        // Both null and empty strings are skipped, so after a round trip an empty name reads back
        // as whatever the target object held, which is null on a fresh instance unless the class
        // initialises it.
        if(field_name != null && field_name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_name, dest);
        }
        bool field_isBlack = obj.isBlack;
        if(field_isBlack)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(field_isBlack, dest);
        }
        int field_level = obj.level;
        // WriteInt32 uses plain varint encoding, not zigzag. A negative level such as -1 therefore
        // sign-extends to 64 bits and takes ten bytes on the wire, while small positive values
        // take one.
        if(field_level != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_level, dest);
        }
        int field_vipLevel = obj.vipLevel;
        if(field_vipLevel != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_vipLevel, dest);
        }
        int field_combatPower = obj.combatPower;
        if(field_combatPower != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_combatPower, dest);
        }
        string field_league = obj.league;
        if(field_league != null && field_league != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_league, dest);
        }
        bool field_isMale = obj.isMale;
        if(field_isMale)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(field_isMale, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a FriendInfo by dispatching each field number to its property. The same lazy-create
    /// and merge behaviour as the FriendAddRep reader applies.
    /// </summary>
    private static pb.FriendInfo Read(pb.FriendInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    long field_uID = source.ReadInt64();
                    obj.uID = field_uID;
                    break;
                case 2:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_name = source.ReadString();
                    // The null guard leaves the existing name in place if the reader yields no
                    // string. An empty string read from the wire is assigned as-is.
                    if(field_name != null) obj.name = field_name;
                    break;
                case 3:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool field_isBlack = source.ReadBoolean();
                    obj.isBlack = field_isBlack;
                    break;
                case 4:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int field_level = source.ReadInt32();
                    obj.level = field_level;
                    break;
                case 5:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The local declared for level is reused to carry the vipLevel value. The
                    // stored property is vipLevel, not level.
                    field_level = source.ReadInt32();
                    obj.vipLevel = field_level;
                    break;
                case 6:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    field_level = source.ReadInt32();
                    obj.combatPower = field_level;
                    break;
                case 7:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_league = source.ReadString();
                    if(field_league != null) obj.league = field_league;
                    break;
                case 8:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool field_isMale = source.ReadBoolean();
                    obj.isMale = field_isMale;
                    break;
                default:
                    if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Unknown numbers, including fields above 8, are stored rather than rejected.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A FriendInfo with no fields, for example a zero-length sub-item, returns a new default
        // instance. This is what guarantees the non-null result the nested readers rely on.
        if(obj == null) { obj = new pb.FriendInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// GuildAddSearchReq carries a single string at field 1. A null or empty name produces a
    /// message with no known fields, only any stored extension data.
    /// </summary>
    private static void Write(pb.GuildAddSearchReq obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.GuildAddSearchReq))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildAddSearchReq), obj.GetType());
        }
        string field_name = obj.name;
        if(field_name != null && field_name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // WriteString writes a length prefix followed by the string's UTF-8 bytes.
            global::ProtoBuf.ProtoWriter.WriteString(field_name, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GuildAddSearchReq. Even a message with no fields returns a new instance with name left
    /// at its default.
    /// </summary>
    private static pb.GuildAddSearchReq Read(pb.GuildAddSearchReq obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new pb.GuildAddSearchReq(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_name = source.ReadString();
                    if(field_name != null) obj.name = field_name;
                    break;
                default:
                    if(obj == null) { obj = new pb.GuildAddSearchReq(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new pb.GuildAddSearchReq(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes the four GuildAttackedValue fields: rank (1), guildName (2), value (3) and scale (4).
    /// Each is skipped when it is 0 or empty.
    /// </summary>
    private static void Write(pb.GuildAttackedValue obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.GuildAttackedValue))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildAttackedValue), obj.GetType());
        }
        int field_rank = obj.rank;
        if(field_rank != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_rank, dest);
        }
        string field_guildName = obj.guildName;
        if(field_guildName != null && field_guildName != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_guildName, dest);
        }
        int field_value = obj.value;
        if(field_value != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_value, dest);
        }
        int field_scale = obj.scale;
        if(field_scale != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_scale, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GuildAttackedValue. The int fields 1, 3 and 4 share one local variable, each read
    /// being assigned straight to its own property.
    /// </summary>
    private static pb.GuildAttackedValue Read(pb.GuildAttackedValue obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new pb.GuildAttackedValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int field_rank = source.ReadInt32();
                    obj.rank = field_rank;
                    break;
                case 2:
                    if(obj == null) { obj = new pb.GuildAttackedValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_guildName = source.ReadString();
                    if(field_guildName != null) obj.guildName = field_guildName;
                    break;
                case 3:
                    if(obj == null) { obj = new pb.GuildAttackedValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The rank local is reused here. What is stored is value, and case 4 likewise
                    // stores scale.
                    field_rank = source.ReadInt32();
                    obj.value = field_rank;
                    break;
                case 4:
                    if(obj == null) { obj = new pb.GuildAttackedValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    field_rank = source.ReadInt32();
                    obj.scale = field_rank;
                    break;
                default:
                    if(obj == null) { obj = new pb.GuildAttackedValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new pb.GuildAttackedValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes the eleven GuildInfo fields in number order: eight varint fields (uID, level, memnum,
    /// memlimit, rank, combatPower, isApply) interleaved with the strings name, chairman, aim and
    /// brief. Default-valued fields are omitted.
    /// </summary>
    private static void Write(pb.GuildInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.GuildInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildInfo), obj.GetType());
        }
        long field_uID = obj.uID;
        if(field_uID != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(field_uID, dest);
        }
        string field_name = obj.name;
        if(field_name != null && field_name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_name, dest);
        }
        string field_chairman = obj.chairman;
        if(field_chairman != null && field_chairman != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_chairman, dest);
        }
        int field_level = obj.level;
        if(field_level != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_level, dest);
        }
        int field_memnum = obj.memnum;
        if(field_memnum != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_memnum, dest);
        }
        int field_memlimit = obj.memlimit;
        if(field_memlimit != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_memlimit, dest);
        }
        int field_rank = obj.rank;
        if(field_rank != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_rank, dest);
        }
        int field_combatPower = obj.combatPower;
        if(field_combatPower != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_combatPower, dest);
        }
        bool field_isApply = obj.isApply;
        // isApply behaves like the other bools: false is never sent, so only true survives onto
        // the wire.
        if(field_isApply)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(field_isApply, dest);
        }
        string field_aim = obj.aim;
        if(field_aim != null && field_aim != "")
        {
            // Field numbers above 15 would need a two-byte key. Field 10 as a string still fits in
            // one byte: (10 << 3) | 2 = 82.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_aim, dest);
        }
        string field_brief = obj.brief;
        if(field_brief != null && field_brief != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_brief, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GuildInfo. This reader serves three cases: top-level messages, elements of
    /// GuildInfoList (always called with null), and the nested guildinfo of GuildInviteInfo (called
    /// with the existing instance).
    /// </summary>
    private static pb.GuildInfo Read(pb.GuildInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    long field_uID = source.ReadInt64();
                    obj.uID = field_uID;
                    break;
                case 2:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_name = source.ReadString();
                    if(field_name != null) obj.name = field_name;
                    break;
                case 3:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_chairman = source.ReadString();
                    if(field_chairman != null) obj.chairman = field_chairman;
                    break;
                case 4:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int field_level = source.ReadInt32();
                    obj.level = field_level;
                    break;
                case 5:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The level local is reused for fields 5 to 8, which are assigned to memnum,
                    // memlimit, rank and combatPower respectively.
                    field_level = source.ReadInt32();
                    obj.memnum = field_level;
                    break;
                case 6:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    field_level = source.ReadInt32();
                    obj.memlimit = field_level;
                    break;
                case 7:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    field_level = source.ReadInt32();
                    obj.rank = field_level;
                    break;
                case 8:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    field_level = source.ReadInt32();
                    obj.combatPower = field_level;
                    break;
                case 9:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool field_isApply = source.ReadBoolean();
                    obj.isApply = field_isApply;
                    break;
                case 10:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_aim = source.ReadString();
                    if(field_aim != null) obj.aim = field_aim;
                    break;
                case 11:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_brief = source.ReadString();
                    if(field_brief != null) obj.brief = field_brief;
                    break;
                default:
                    if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new pb.GuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes a page of guilds. The list goes out as repeated field 1, followed by currPage (2) and
    /// totalPage (3).
    /// </summary>
    private static void Write(pb.GuildInfoList obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.GuildInfoList))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildInfoList), obj.GetType());
        }
        System.Collections.Generic.List<pb.GuildInfo> field_guildInfos = obj.guildInfos;
        // A null list writes nothing, and so does an empty one. Both read back identically on a
        // fresh object.
        if(field_guildInfos != null)
        {
            System.Collections.Generic.IEnumerator<pb.GuildInfo> en_field_guildInfos = field_guildInfos.GetEnumerator();
            while(en_field_guildInfos.MoveNext())
            {
                pb.GuildInfo el_field_guildInfos = en_field_guildInfos.Current;
                // Each element gets its own key and length-delimited body; messages are never
                // packed. Three guilds therefore produce three separate field-1 entries.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_field_guildInfos = global::ProtoBuf.ProtoWriter.StartSubItem(el_field_guildInfos, dest);
                // Calls the GuildInfo writer for each element, which begins with the exact-type
                // check on that element.
                Write(el_field_guildInfos, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_field_guildInfos, dest);
            }
        }
        int field_currPage = obj.currPage;
        // A currPage of 0 is not written. A reader on a fresh object therefore sees 0 whether the
        // page was 0 or the field was absent.
        if(field_currPage != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_currPage, dest);
        }
        int field_totalPage = obj.totalPage;
        if(field_totalPage != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_totalPage, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a GuildInfoList page. Repeated field-1 entries are consumed in runs by an inner loop,
    /// while fields 2 and 3 are plain ints.
    /// </summary>
    private static pb.GuildInfoList Read(pb.GuildInfoList obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new pb.GuildInfoList(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                    System.Collections.Generic.List<pb.GuildInfo> field_guildInfos = obj.guildInfos;
                    if (field_guildInfos == null) field_guildInfos = new System.Collections.Generic.List<pb.GuildInfo>();
                    // The field number is captured before the loop. TryReadFieldHeader compares it
                    // against the next key in the stream.
                    int fieldNumber = source.FieldNumber;
                    // Uses a do-while because the header for the first element has already been
                    // consumed by the outer loop. The body must run at least once before looking
                    // for another header.
                    do {
                        global::ProtoBuf.SubItemToken token_guildInfos = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast to pb.GuildInfo selects the GuildInfo overload. Passing null
                        // makes every element a new object rather than a merge into an earlier
                        // one.
                        pb.GuildInfo el_guildInfos = Read((pb.GuildInfo)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_guildInfos, source);
                        field_guildInfos.Add(el_guildInfos);
                    } while(source.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    if(obj == null) { obj = new pb.GuildInfoList(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int field_currPage = source.ReadInt32();
                    obj.currPage = field_currPage;
                    break;
                case 3:
                    if(obj == null) { obj = new pb.GuildInfoList(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The currPage local is reused to carry field 3 into totalPage.
                    field_currPage = source.ReadInt32();
                    obj.totalPage = field_currPage;
                    break;
                default:
                    if(obj == null) { obj = new pb.GuildInfoList(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty stream yields a new GuildInfoList whose properties keep their constructor
        // defaults.
        if(obj == null) { obj = new pb.GuildInfoList(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes a guild invitation: the invite's uID (1), the invited guild as a nested GuildInfo
    /// (2), the inviter name (3) and the time (4), then unknown fields.
    /// </summary>
    private static void Write(pb.GuildInviteInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.GuildInviteInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildInviteInfo), obj.GetType());
        }
        long field_uID = obj.uID;
        if(field_uID != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(field_uID, dest);
        }
        pb.GuildInfo field_guildinfo = obj.guildinfo;
        // A null guildinfo is omitted; otherwise it is written as a length-delimited sub-message
        // using the same token pairing as friendInfo.
        if(field_guildinfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_guildinfo = global::ProtoBuf.ProtoWriter.StartSubItem(field_guildinfo, dest);
            Write(field_guildinfo, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_guildinfo, dest);
        }
        string field_inviter = obj.inviter;
        if(field_inviter != null && field_inviter != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_inviter, dest);
        }
        string field_time = obj.time;
        // The time is carried as text. The field is length-delimited like any other string and is
        // skipped when null or empty.
        if(field_time != null && field_time != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(field_time, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GuildInviteInfo. Field 2 merges into any existing guildinfo instance. The other fields
    /// overwrite the current values, with null strings ignored.
    /// </summary>
    private static pb.GuildInviteInfo Read(pb.GuildInviteInfo obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(obj == null) { obj = new pb.GuildInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    long field_uID = source.ReadInt64();
                    obj.uID = field_uID;
                    break;
                case 2:
                    if(obj == null) { obj = new pb.GuildInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    global::ProtoBuf.SubItemToken token_guildinfo = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    pb.GuildInfo field_guildinfo = obj.guildinfo;
                    // The current guildinfo, possibly null, is handed to the GuildInfo reader.
                    // That reader creates one if needed and always returns a non-null result.
                    field_guildinfo = Read(field_guildinfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_guildinfo, source);
                    if(field_guildinfo != null) obj.guildinfo = field_guildinfo;
                    break;
                case 3:
                    if(obj == null) { obj = new pb.GuildInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_inviter = source.ReadString();
                    if(field_inviter != null) obj.inviter = field_inviter;
                    break;
                case 4:
                    if(obj == null) { obj = new pb.GuildInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string field_time = source.ReadString();
                    if(field_time != null) obj.time = field_time;
                    break;
                default:
                    if(obj == null) { obj = new pb.GuildInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Unknown fields of the invitation are retained on the object for later
                    // re-serialisation.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new pb.GuildInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    /// <summary>
    /// Writes a page of invitations in the same layout as GuildInfoList: repeated field 1 of nested
    /// GuildInviteInfo messages, then currPage (2) and totalPage (3).
    /// </summary>
    private static void Write(pb.GuildInviteList obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType()!=typeof(pb.GuildInviteList))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildInviteList), obj.GetType());
        }
        System.Collections.Generic.List<pb.GuildInviteInfo> field_guildInvites = obj.guildInvites;
        if(field_guildInvites != null)
        {
            System.Collections.Generic.IEnumerator<pb.GuildInviteInfo> en_field_guildInvites = field_guildInvites.GetEnumerator();
            // Each invitation becomes a separate field-1 entry, written with its own length prefix
            // via the GuildInviteInfo writer.
            while(en_field_guildInvites.MoveNext())
            {
                pb.GuildInviteInfo el_field_guildInvites = en_field_guildInvites.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_field_guildInvites = global::ProtoBuf.ProtoWriter.StartSubItem(el_field_guildInvites, dest);
                Write(el_field_guildInvites, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_field_guildInvites, dest);
            }
        }
        int field_currPage = obj.currPage;
        if(field_currPage != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_currPage, dest);
        }
        int field_totalPage = obj.totalPage;
        // totalPage is omitted when 0, like currPage.
        if(field_totalPage != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(field_totalPage, dest);
        }
        // Stored extension data goes after every known field, matching the order used by the other
        // writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
