/*
 * Converts messages of the pb namespace to and from the protocol buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and Read overload per type.
 * Each Write checks that the runtime type matches exactly. It then emits the known fields in
 * field-number order, skips values equal to their defaults and wraps nested messages in sub-item
 * tokens. Unknown fields kept from an earlier read are appended last. Each Read walks field
 * headers until its message or sub-item ends, creates the instance on the first field when none
 * was passed in and merges into it otherwise. It stores unrecognised fields as extension data and
 * returns an empty instance when no fields arrived. Overloads call one another for nested values,
 * such as CollectUpdateRep into CollectInfo into Point, and DailyReward into RewardInfo.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : TypeModel
{

    /// <summary>
    /// Fills a ChaterInfo from the reader's current message scope, mapping fields 1 to 7 onto uID,
    /// isMale, name, vipLevel, level, combatPower and league. When message is passed in, only
    /// fields present in the stream overwrite its members, so a partial stream updates an existing
    /// object rather than resetting it.
    /// </summary>
    private static global::pb.ChaterInfo Read(global::pb.ChaterInfo message, ProtoReader reader) {
        int field;
        // ReadFieldHeader yields a positive field number for each field, and the loop ends once it
        // returns zero or less, which happens at the end of this message or of the enclosing
        // sub-item. Example: bytes 08 2A decode as field 1, wire type varint, value 42.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The instance is created on the first field rather than before the loop, so a
                    // caller-supplied message is filled in place and only a null argument leads to
                    // a new object. NoteObject gives the reader the new instance straight after
                    // construction, before any member is set. Every case below repeats this step
                    // because any field may arrive first.
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    long longValue;
                    {
                        // Read as a signed 64-bit varint. A present field always overwrites uID,
                        // even with zero.
                        longValue = reader.ReadInt64();
                        message.uID = longValue;
                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    bool boolValue;
                    {
                        // The value read replaces isMale whether it is true or false, so an
                        // explicit false on the wire clears a previously true flag.
                        boolValue = reader.ReadBoolean();
                        message.isMale = boolValue;
                        break;
                    }

                case 3:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    // text is declared here and reused by case 7, because all sections of one
                    // switch share a single scope. Moving case 7 above this declaration would stop
                    // the code compiling.
                    string text;
                    {
                        text = reader.ReadString();
                        // The null check means a null from ReadString leaves the current name in
                        // place instead of clearing it.
                        if (text is not null) {
                            message.name = text;
                        }

                        break;
                    }

                case 4:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    // number serves cases 4, 5 and 6. Each case assigns it before use, so no value
                    // leaks from one field into the next.
                    int number;
                    {
                        number = reader.ReadInt32();
                        message.vipLevel = number;
                        break;
                    }

                case 5:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        // level and combatPower decode exactly like vipLevel: a plain int32 varint
                        // copied without range checks.
                        number = reader.ReadInt32();
                        message.level = number;
                        break;
                    }

                case 6:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        number = reader.ReadInt32();
                        message.combatPower = number;
                        break;
                    }

                case 7:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        text = reader.ReadString();
                        if (text is not null) {
                            message.league = text;
                        }

                        break;
                    }

                // Unrecognised field numbers are kept on the message as extension data rather than
                // dropped, so a later Write can emit them again through AppendExtensionData. That
                // call needs an instance, which is why creation happens first here too.
                default:
                    if (message is null) {
                        global::pb.ChaterInfo created = new global::pb.ChaterInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        // This is reached when the scope held no fields and no instance was passed in. An empty
        // sub-message therefore reads as an all-default ChaterInfo, never as null.
        if (message is null) {
            global::pb.ChaterInfo created = new global::pb.ChaterInfo();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes a CollectInfo's nine fields in number order. Each field whose value equals the
    /// default is left out: 0, false, a null or empty string, a null point, or PERSON for type.
    /// Extension data kept from a previous Read follows the known fields.
    /// </summary>
    private static void Write(global::pb.CollectInfo message, ProtoWriter writer) {
        // Only the exact CollectInfo type is accepted. A derived instance throws before any byte
        // is written, because this method knows only CollectInfo's own members.
        if (message.GetType() != typeof(global::pb.CollectInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.CollectInfo), message.GetType());
        }

        long uID;
        // Zero is skipped because a fresh receiving instance already holds 0 there. Example: uID
        // 300 goes out as tag byte 08 followed by varint bytes AC 02.
        if ((uID = message.uID) != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(uID, writer);
        }

        global::pb.Point point;
        // Nested messages are length-delimited. StartSubItem opens a length-prefixed block, the
        // Point overload fills it and EndSubItem closes it with the same token, so these calls
        // must stay nested in this order. A point whose members are all defaults still produces a
        // header and an empty block, while a null point produces nothing.
        if ((point = message.point) is not null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken pointToken = ProtoWriter.StartSubItem(point, writer);
            Write(point, writer);
            ProtoWriter.EndSubItem(pointToken, writer);
        }

        string label;
        // Null and empty labels are both omitted, so a reader cannot tell them apart and keeps
        // whatever label its instance already held.
        if ((label = message.label) is not null && label != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(label, writer);
        }

        string name;
        if ((name = message.name) is not null && name != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }

        int level;
        // Negative levels are still written. Like any negative int32 varint, each takes ten bytes
        // on the wire.
        if ((level = message.level) != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }

        bool isStar;
        // Only true is sent. False is the absent state, and the same rule applies to isEnemy and
        // isFriend below.
        if ((isStar = message.isStar)) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isStar, writer);
        }

        bool isEnemy;
        if ((isEnemy = message.isEnemy)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isEnemy, writer);
        }

        bool isFriend;
        if ((isFriend = message.isFriend)) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isFriend, writer);
        }

        global::pb.CollectToType type;
        // PERSON counts as the default and is left out. A reader that sees no field 9 never
        // assigns type, so the receiving instance keeps whatever value it already held.
        if ((type = message.type) != global::pb.CollectToType.PERSON) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            // The writer sends the enum's numeric value, while the reader accepts only wire
            // numbers 1 and 2. PERSON and LEAGUE must therefore stay numbered 1 and 2
            // for a round trip. Any other value throws after the field header has already gone
            // out.
            switch (type) {
                case global::pb.CollectToType.PERSON:
                    ProtoWriter.WriteInt32((int)type, writer);
                    break;

                case global::pb.CollectToType.LEAGUE:
                    ProtoWriter.WriteInt32((int)type, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }

        // Retained unknown fields are appended after all known ones, so they always come last in
        // the output for this message.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads CollectInfo fields 1 to 9 into message and creates it on the first field when null.
    /// point merges into the existing Point, strings are assigned only when non-null, and field 9
    /// passes through an explicit number-to-enum table instead of a cast.
    /// </summary>
    private static global::pb.CollectInfo Read(global::pb.CollectInfo message, ProtoReader reader) {
        // type lives outside the loop and changes only inside case 9, once a wire number has
        // matched the table.
        global::pb.CollectToType type = default;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    long longValue;
                    {
                        longValue = reader.ReadInt64();
                        message.uID = longValue;
                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    global::pb.Point point;
                    {
                        // The current point is handed to the nested Read, so a pre-filled message
                        // or a second field-2 block merges into the same Point. StartSubItem
                        // limits the reader to the block's length prefix, which makes the nested
                        // loop stop at the block's end rather than at the end of the stream.
                        global::pb.Point existing = message.point;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::pb.Point result = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        point = result;
                        // Only a non-null result replaces the member, so a null from the nested
                        // Read cannot erase an existing point.
                        if (point is not null) {
                            message.point = point;
                        }
                        
                        break;
                    }

                case 3:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text;
                    {
                        // Same rule as name below: a null read keeps the previous label.
                        text = reader.ReadString();
                        if (text is not null) {
                            message.label = text;
                        }
                        
                        break;
                    }

                case 4:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        text = reader.ReadString();
                        if (text is not null) {
                            message.name = text;
                        }
                        
                        break;
                    }

                case 5:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int number;
                    {
                        // Copied as is. No bounds apply to level on the reading side either.
                        number = reader.ReadInt32();
                        message.level = number;
                        break;
                    }

                case 6:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    bool boolValue;
                    {
                        // isStar, isEnemy and isFriend each copy the decoded flag directly, so an
                        // explicit false on the wire clears a stored true.
                        boolValue = reader.ReadBoolean();
                        message.isStar = boolValue;
                        break;
                    }

                case 7:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        boolValue = reader.ReadBoolean();
                        message.isEnemy = boolValue;
                        break;
                    }

                case 8:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        boolValue = reader.ReadBoolean();
                        message.isFriend = boolValue;
                        break;
                    }

                case 9:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        // Example: bytes 48 02 (field 9, varint 2) set type to LEAGUE, while 48 03
                        // reaches ThrowEnumException.
                        number = reader.ReadInt32();
                        switch (number) {
                            case 1:
                                type = global::pb.CollectToType.PERSON;
                                break;

                            case 2:
                                type = global::pb.CollectToType.LEAGUE;
                                break;

                            default:
                                reader.ThrowEnumException(typeof(global::pb.CollectToType), number);
                                break;
                        }
                        
                        message.type = type;
                        break;
                    }

                // Field numbers above 9 or outside this table are preserved as extension data on
                // the CollectInfo.
                default:
                    if (message is null) {
                        global::pb.CollectInfo created = new global::pb.CollectInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        // With no fields and no instance passed in, the caller still receives a fresh CollectInfo
        // rather than null.
        if (message is null) {
            global::pb.CollectInfo created = new global::pb.CollectInfo();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes a bare CollectToType as field 1, for an enum serialized on its own rather than as
    /// CollectInfo field 9. Unlike that field, PERSON is not skipped here, so the header and value
    /// always appear for a listed value.
    /// </summary>
    private static void Write(global::pb.CollectToType value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            case global::pb.CollectToType.PERSON:
                ProtoWriter.WriteInt32((int)value, writer);
                break;

            case global::pb.CollectToType.LEAGUE:
                ProtoWriter.WriteInt32((int)value, writer);
                break;

            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 and maps wire 1 to PERSON and 2 to LEAGUE. The value argument is never read,
    /// so nothing is merged, and any other number is passed to ThrowEnumException.
    /// </summary>
    private static global::pb.CollectToType Read(global::pb.CollectToType value, ProtoReader reader) {
        global::pb.CollectToType result = default;
        int number = reader.ReadInt32();
        switch (number) {
            case 1:
                result = global::pb.CollectToType.PERSON;
                break;

            case 2:
                result = global::pb.CollectToType.LEAGUE;
                break;

            default:
                reader.ThrowEnumException(typeof(global::pb.CollectToType), number);
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes isSuccess as field 1 when true and a non-null collectInfo as nested field 2. The
    /// nested value is handed to the CollectInfo overload, so its exact-type check and
    /// default-skipping rules apply inside the sub-item too.
    /// </summary>
    private static void Write(global::pb.CollectUpdateRep message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.CollectUpdateRep)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.CollectUpdateRep), message.GetType());
        }

        bool isSuccess;
        if ((isSuccess = message.isSuccess)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSuccess, writer);
        }

        global::pb.CollectInfo collectInfo;
        // The header must precede StartSubItem so that the length prefix opened by the token
        // belongs to field 2. Example: tag byte 12 is field 2, wire type length-delimited.
        if ((collectInfo = message.collectInfo) is not null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(collectInfo, writer);
            Write(collectInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors the writer: field 1 sets isSuccess, field 2 merges into the existing collectInfo
    /// within a length-bounded sub-item, and any other field becomes extension data.
    /// </summary>
    private static global::pb.CollectUpdateRep Read(global::pb.CollectUpdateRep message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.CollectUpdateRep created = new global::pb.CollectUpdateRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    bool boolValue;
                    {
                        boolValue = reader.ReadBoolean();
                        message.isSuccess = boolValue;
                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.CollectUpdateRep created = new global::pb.CollectUpdateRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    global::pb.CollectInfo collectInfo;
                    {
                        global::pb.CollectInfo existing = message.collectInfo;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing existing lets repeated field-2 blocks combine into one
                        // CollectInfo. Because the CollectInfo Read returns an instance on every
                        // completed path, the null check below always succeeds for this type.
                        global::pb.CollectInfo result = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        collectInfo = result;
                        if (collectInfo is not null) {
                            message.collectInfo = collectInfo;
                        }
                        
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.CollectUpdateRep created = new global::pb.CollectUpdateRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        if (message is null) {
            global::pb.CollectUpdateRep created = new global::pb.CollectUpdateRep();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Carries a single uID as field 1. A zero uID produces a body holding only retained extension
    /// data, or nothing at all.
    /// </summary>
    private static void Write(global::pb.CollectUpdateReq message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.CollectUpdateReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.CollectUpdateReq), message.GetType());
        }

        long uID;
        if ((uID = message.uID) != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(uID, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// An empty body reads back as a fresh CollectUpdateReq whose uID keeps its default, so it
    /// matches one sent with uID 0.
    /// </summary>
    private static global::pb.CollectUpdateReq Read(global::pb.CollectUpdateReq message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.CollectUpdateReq created = new global::pb.CollectUpdateReq();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    long longValue;
                    {
                        longValue = reader.ReadInt64();
                        message.uID = longValue;
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.CollectUpdateReq created = new global::pb.CollectUpdateReq();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        if (message is null) {
            global::pb.CollectUpdateReq created = new global::pb.CollectUpdateReq();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// A false isSuccess writes no field, so a failure reply is empty on the wire unless extension
    /// data was retained.
    /// </summary>
    private static void Write(global::pb.CommonRep message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.CommonRep)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.CommonRep), message.GetType());
        }

        bool isSuccess;
        if ((isSuccess = message.isSuccess)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSuccess, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// When field 1 is absent, isSuccess keeps the instance's current value, which is false for a
    /// freshly created instance.
    /// </summary>
    private static global::pb.CommonRep Read(global::pb.CommonRep message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.CommonRep created = new global::pb.CommonRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    bool boolValue;
                    {
                        boolValue = reader.ReadBoolean();
                        message.isSuccess = boolValue;
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.CommonRep created = new global::pb.CommonRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        if (message is null) {
            global::pb.CommonRep created = new global::pb.CommonRep();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// connectionType has no default to skip, so field 1 always appears in the output. remoteGuid
    /// follows as field 2 only when nonzero.
    /// </summary>
    private static void Write(global::pb.ConnectionRequestAccepted message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.ConnectionRequestAccepted)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.ConnectionRequestAccepted), message.GetType());
        }

        global::pb.EConnectionType connectionType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Only CONNECTION_TYPE_GATE is accepted. Any other value throws after the header has been written, which
        // leaves a partial message in the writer.
        switch (connectionType = message.connectionType) {
            case global::pb.EConnectionType.CONNECTION_TYPE_GATE:
                ProtoWriter.WriteInt32((int)connectionType, writer);
                break;

            default:
                ProtoWriter.ThrowEnumException(writer, connectionType);
                break;
        }

        uint remoteGuid;
        // remoteGuid is unsigned, so WriteUInt32 fits it in at most five bytes. Example:
        // 4294967295 becomes FF FF FF FF 0F.
        if ((remoteGuid = message.remoteGuid) != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(remoteGuid, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 passes through an explicit table and field 2 is read as uint32. connectionType on
    /// the message changes only when field 1 is present.
    /// </summary>
    private static global::pb.ConnectionRequestAccepted Read(global::pb.ConnectionRequestAccepted message, ProtoReader reader) {
        global::pb.EConnectionType connectionType = default;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.ConnectionRequestAccepted created = new global::pb.ConnectionRequestAccepted();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int number;
                    {
                        number = reader.ReadInt32();
                        // Only wire number 1 is accepted and mapped to CONNECTION_TYPE_GATE. Write sends
                        // CONNECTION_TYPE_GATE's numeric value, so that value must be 1 for the message to read
                        // back.
                        switch (number) {
                            case 1:
                                connectionType = global::pb.EConnectionType.CONNECTION_TYPE_GATE;
                                break;

                            default:
                                reader.ThrowEnumException(typeof(global::pb.EConnectionType), number);
                                break;
                        }
                        
                        message.connectionType = connectionType;
                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.ConnectionRequestAccepted created = new global::pb.ConnectionRequestAccepted();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    uint remoteGuid;
                    {
                        // Read as unsigned, so any value written by WriteUInt32 round-trips
                        // without sign change.
                        remoteGuid = reader.ReadUInt32();
                        message.remoteGuid = remoteGuid;
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.ConnectionRequestAccepted created = new global::pb.ConnectionRequestAccepted();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        if (message is null) {
            global::pb.ConnectionRequestAccepted created = new global::pb.ConnectionRequestAccepted();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes isSucceed as field 1 when true and a non-null playerInfo as nested field 2 through
    /// the PlayerInfo overload. ServerTimer goes out as field 3 when nonzero.
    /// </summary>
    private static void Write(global::pb.CreateRoleRep message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.CreateRoleRep)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.CreateRoleRep), message.GetType());
        }

        bool isSucceed;
        if ((isSucceed = message.isSucceed)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSucceed, writer);
        }

        global::pb.PlayerInfo playerInfo;
        if ((playerInfo = message.playerInfo) is not null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(playerInfo, writer);
            Write(playerInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        int serverTimer;
        if ((serverTimer = message.ServerTimer) != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverTimer, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// playerInfo merges into the existing instance like other nested members, while ServerTimer is
    /// copied as a plain int32 without conversion.
    /// </summary>
    private static global::pb.CreateRoleRep Read(global::pb.CreateRoleRep message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.CreateRoleRep created = new global::pb.CreateRoleRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    bool boolValue;
                    {
                        boolValue = reader.ReadBoolean();
                        message.isSucceed = boolValue;
                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.CreateRoleRep created = new global::pb.CreateRoleRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    global::pb.PlayerInfo playerInfo;
                    {
                        global::pb.PlayerInfo existing = message.playerInfo;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The existing playerInfo is passed down, so the nested overload can
                        // update it rather than build a separate object.
                        global::pb.PlayerInfo result = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        playerInfo = result;
                        if (playerInfo is not null) {
                            message.playerInfo = playerInfo;
                        }
                        
                        break;
                    }

                case 3:
                    if (message is null) {
                        global::pb.CreateRoleRep created = new global::pb.CreateRoleRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int number;
                    {
                        number = reader.ReadInt32();
                        message.ServerTimer = number;
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.CreateRoleRep created = new global::pb.CreateRoleRep();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        if (message is null) {
            global::pb.CreateRoleRep created = new global::pb.CreateRoleRep();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// account and RoleName go out as length-delimited strings and are omitted when null or empty.
    /// isMale is written only when true.
    /// </summary>
    private static void Write(global::pb.CreateRoleReq message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.CreateRoleReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.CreateRoleReq), message.GetType());
        }

        string account;
        if ((account = message.account) is not null && account != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(account, writer);
        }

        string roleName;
        // The property RoleName is read here, while the wire field number 2 alone identifies it
        // for the reader.
        if ((roleName = message.RoleName) is not null && roleName != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(roleName, writer);
        }

        bool isMale;
        if ((isMale = message.isMale)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isMale, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads account, RoleName and isMale. Null strings from ReadString leave the current values in
    /// place, and other fields are kept as extension data.
    /// </summary>
    private static global::pb.CreateRoleReq Read(global::pb.CreateRoleReq message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.CreateRoleReq created = new global::pb.CreateRoleReq();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text;
                    {
                        text = reader.ReadString();
                        if (text is not null) {
                            message.account = text;
                        }

                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.CreateRoleReq created = new global::pb.CreateRoleReq();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        text = reader.ReadString();
                        if (text is not null) {
                            message.RoleName = text;
                        }

                        break;
                    }

                case 3:
                    if (message is null) {
                        global::pb.CreateRoleReq created = new global::pb.CreateRoleReq();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    bool boolValue;
                    {
                        boolValue = reader.ReadBoolean();
                        message.isMale = boolValue;
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.CreateRoleReq created = new global::pb.CreateRoleReq();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData(message);
                    break;
            }
        }

        if (message is null) {
            global::pb.CreateRoleReq created = new global::pb.CreateRoleReq();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes currIndex, count and total as int32 fields 1 to 3 when nonzero. Each element of
    /// rewardInfos becomes its own field-4 sub-message, and a non-null cycleReward becomes field 5.
    /// </summary>
    private static void Write(global::pb.DailyReward message, ProtoWriter writer) {
        if (message.GetType() != typeof(global::pb.DailyReward)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.DailyReward), message.GetType());
        }

        int currIndex;
        if ((currIndex = message.currIndex) != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currIndex, writer);
        }

        int count;
        if ((count = message.count) != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(count, writer);
        }

        int total;
        if ((total = message.total) != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(total, writer);
        }

        System.Collections.Generic.List<global::pb.RewardInfo> rewardInfos;
        if ((rewardInfos = message.rewardInfos) is not null) {
            // Repeated messages are not packed: every element repeats the field-4 header and
            // carries its own length prefix. Example: two rewards produce 22, length, body, then
            // 22, length, body. An empty list writes nothing, just like a null one.
            foreach (global::pb.RewardInfo reward in rewardInfos) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken rewardToken = ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                ProtoWriter.EndSubItem(rewardToken, writer);
            }
        }

        global::pb.RewardInfo cycleReward;
        // A single RewardInfo nested through the same overload used for list elements, but under
        // field 5.
        if ((cycleReward = message.cycleReward) is not null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken cycleToken = ProtoWriter.StartSubItem(cycleReward, writer);
            Write(cycleReward, writer);
            ProtoWriter.EndSubItem(cycleToken, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads DailyReward fields 1 to 5. Field 4 collects a run of RewardInfo sub-messages, field 5
    /// merges into the existing cycleReward, and any other field becomes extension data.
    /// </summary>
    private static global::pb.DailyReward Read(global::pb.DailyReward message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (message is null) {
                        global::pb.DailyReward created = new global::pb.DailyReward();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int number;
                    {
                        number = reader.ReadInt32();
                        message.currIndex = number;
                        break;
                    }

                case 2:
                    if (message is null) {
                        global::pb.DailyReward created = new global::pb.DailyReward();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        number = reader.ReadInt32();
                        message.count = number;
                        break;
                    }

                case 3:
                    if (message is null) {
                        global::pb.DailyReward created = new global::pb.DailyReward();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    {
                        number = reader.ReadInt32();
                        message.total = number;
                        break;
                    }

                case 4:
                    if (message is null) {
                        global::pb.DailyReward created = new global::pb.DailyReward();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    System.Collections.Generic.List<global::pb.RewardInfo> rewardInfos;
                    {
                        // When the message already has a list, new elements are appended after
                        // those already present, so reading into a pre-filled DailyReward extends
                        // rewardInfos rather than replacing it.
                        rewardInfos = message.rewardInfos;
                        if (rewardInfos is null) {
                            rewardInfos = new System.Collections.Generic.List<global::pb.RewardInfo>();
                        }

                        // FieldNumber is 4 here. TryReadFieldHeader consumes the next header only
                        // when it is also field 4, so adjacent entries are read in this one loop
                        // and the first different field is left for the outer ReadFieldHeader.
                        // Entries separated by other fields re-enter this case later.
                        number = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<global::pb.RewardInfo> list = rewardInfos;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element starts from null, so it is always a new RewardInfo
                            // rather than a merge into an existing element.
                            global::pb.RewardInfo reward = Read(default(global::pb.RewardInfo), reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(reward);
                        } while (reader.TryReadFieldHeader(number));

                        break;
                    }

                case 5:
                    if (message is null) {
                        global::pb.DailyReward created = new global::pb.DailyReward();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    global::pb.RewardInfo cycleReward;
                    {
                        // Unlike list elements, cycleReward merges into the existing instance, and
                        // repeated field-5 blocks update that single object.
                        global::pb.RewardInfo existing = message.cycleReward;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::pb.RewardInfo result = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        cycleReward = result;
                        if (cycleReward is not null) {
                            message.cycleReward = cycleReward;
                        }
                        
                        break;
                    }

                default:
                    if (message is null) {
                        global::pb.DailyReward created = new global::pb.DailyReward();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    // Field numbers above 5 are preserved as extension data on the DailyReward,
                    // for AppendExtensionData in Write to emit again.
                    reader.AppendExtensionData(message);
                    break;
            }
        }

        // With no fields and no instance passed in, the caller still gets a fresh DailyReward,
        // never null.
        if (message is null) {
            global::pb.DailyReward created = new global::pb.DailyReward();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }
}
