/*
 * Reads and writes a set of pb message types in protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read overload
 * per type, picked by the static type of the first argument. Each Write emits its fields in
 * ascending field-number order, skips most of them when they hold zero, false, null or an empty
 * string, and ends with any unknown fields stored on the instance. Each Read loops over field
 * headers until the reader reports 0, creates the instance on the first field when none was passed
 * in, and otherwise merges into the instance it was given. Nested messages are bracketed by
 * sub-item tokens: DetectRep carries a DetectInfo, which in turn carries an Energy and a list of
 * FormationInfo, each handled by the overload for its type. The EConnectionType overloads and the
 * connectionType field accept only one enum member and throw on any other.
 */
using ProtoBuf;
using pb;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : TypeModel {
    /// <summary>
    /// Writes isSuccess as field 1 and nextFreshTime as field 2, both as varints and each only when
    /// it differs from false or 0. For example, isSuccess = true with nextFreshTime = 0 produces
    /// just the two bytes 0x08 0x01. The exact type check rejects an instance of a type derived
    /// from DailyTaskRefreshRep instead of writing it as the base type.
    /// </summary>
    private static void Write(DailyTaskRefreshRep obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.DailyTaskRefreshRep)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.DailyTaskRefreshRep), obj.GetType());
        bool val1 = obj.isSuccess;
        // Because false is skipped, a reader never sees field 1 for an unsuccessful result, and
        // isSuccess keeps whatever its target instance already held.
        if (val1 != default(bool)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val1, writer);
        }
        int val2 = obj.nextFreshTime;
        if (val2 != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
        }
        // Re-emits fields that an earlier Read could not match to a case and stored through
        // AppendExtensionData, so unknown fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the stream or, for
    /// a nested message, at the end of the sub-item the caller opened. When obj is given, each
    /// field found overwrites its value and absent fields are left as they were. NoteObject
    /// registers each newly created instance with the reader before any field is stored into it.
    /// </summary>
    private static pb.DailyTaskRefreshRep Read(DailyTaskRefreshRep obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // This create-if-null block is repeated in every case so that whichever field
                    // comes first creates the instance; it runs at most once per call, because obj
                    // stays non-null afterwards.
                    if (obj == null) {
                        DailyTaskRefreshRep local = new DailyTaskRefreshRep();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    bool val1 = reader.ReadBoolean();
                    obj.isSuccess = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        DailyTaskRefreshRep local = new DailyTaskRefreshRep();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val2 = reader.ReadInt32();
                    obj.nextFreshTime = val2;
                    continue;
                }
                // A field number with no case, such as 3 here, is kept as extension data on obj
                // instead of being dropped. The break only leaves the switch, so the loop moves on
                // to the next header just as continue does.
                default: {
                    if (obj == null) {
                        DailyTaskRefreshRep local = new DailyTaskRefreshRep();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // obj can still be null here only when the loop saw no field at all, as with zero-length
        // input or an empty nested body, so even then the caller gets a new instance rather than
        // null.
        if (obj == null) {
            DailyTaskRefreshRep local = new DailyTaskRefreshRep();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single field uID as an int64 varint when it is non-zero. Protocol buffers encode
    /// a negative int64 varint in ten bytes, so uID = -1 takes eleven bytes including its header,
    /// while uID = 0 writes nothing beyond any extension data.
    /// </summary>
    private static void Write(DeleteReq obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.DeleteReq)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.DeleteReq), obj.GetType());
        long val1 = obj.uID;
        if (val1 != default(long)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val1, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Follows the same create-or-merge pattern as the other Read overloads, reading uID from field
    /// 1 and sending any other field number to extension data.
    /// </summary>
    private static pb.DeleteReq Read(DeleteReq obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        DeleteReq local = new DeleteReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    long val1 = reader.ReadInt64();
                    obj.uID = val1;
                    continue;
                }
                default: {
                    if (obj == null) {
                        DeleteReq local = new DeleteReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            DeleteReq local = new DeleteReq();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes five fields of mixed kinds. The strings guardTeam and detectTime are skipped when
    /// null or empty, energy only when null, formationInfos writes nothing when null or empty, and
    /// time is skipped when 0. An Energy whose fields are all zero and that holds no extension data
    /// is still written, as the field 2 header 0x12 followed by the zero length 0x00, and a reader
    /// turns it into an Energy instance rather than leaving energy null.
    /// </summary>
    private static void Write(DetectInfo obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.DetectInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.DetectInfo), obj.GetType());
        string val1 = obj.guardTeam;
        if ((((object)val1) != null && val1 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(val1, writer);
        }
        pb.Energy val2 = obj.energy;
        if ((((object)val2) != null)) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested Write so that the body can be
            // prefixed with its byte length, which is only known once the body has been written.
            // The token returned here must go to the matching EndSubItem.
            SubItemToken token = ProtoWriter.StartSubItem(val2, writer);
            ProtoModelSerializer.Write(val2, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<FormationInfo> val3 = obj.formationInfos;
        if ((((object)val3) != null)) {
            // Each element gets its own field 3 header and length-prefixed body, the unpacked form
            // used for repeated messages, so three formations become three separate field 3
            // entries in list order.
            List<FormationInfo>.Enumerator enumerator = val3.GetEnumerator();
            while (enumerator.MoveNext()) {
                FormationInfo val40 = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(val40, writer);
                ProtoModelSerializer.Write(val40, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        string val4 = obj.detectTime;
        if ((((object)val4) != null && val4 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(val4, writer);
        }
        int val5 = obj.time;
        if (val5 != default(int)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val5, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// String fields are assigned only when ReadString returns a non-null result. The nested energy
    /// field and formationInfos elements are read through the Energy and FormationInfo overloads
    /// inside sub-item bounds.
    /// </summary>
    private static pb.DetectInfo Read(DetectInfo obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        DetectInfo local = new DetectInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val1 = reader.ReadString();
                    if (val1 != null)
                        obj.guardTeam = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        DetectInfo local = new DetectInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    // StartSubItem reads the length prefix and confines the reader to that many
                    // bytes, which is what makes the nested Read loop stop at 0. EndSubItem then
                    // restores the outer bounds.
                    SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    // The current energy is passed in, so a second field 2 in the same input
                    // merges into the first Energy instead of replacing it, following the protocol
                    // buffers rule for repeated occurrences of a message field.
                    pb.Energy val40 = obj.energy;
                    pb.Energy val2 = ProtoModelSerializer.Read(val40, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (val2 != null)
                        obj.energy = val2;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        DetectInfo local = new DetectInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    List<FormationInfo> val3 = obj.formationInfos;
                    {
                        if (val3 == null) {
                            val3 = new List<FormationInfo>();
                        }
                        // The field number is captured so that TryReadFieldHeader consumes the
                        // next header only while it is also field 3; the first header that does
                        // not match is left for the outer loop. Elements separated by other
                        // fields, as in the order 3, 5, 3, are still all gathered, the second 3
                        // through another pass of this case.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            List<FormationInfo> list = val3;
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            // Null is passed so that each element becomes a fresh FormationInfo,
                            // unlike the energy case, which merges into the current value. When
                            // obj already holds a list, elements are appended after its existing
                            // entries rather than replacing them.
                            FormationInfo val5 = ProtoModelSerializer.Read((FormationInfo)null, reader);
                            ProtoReader.EndSubItem(token1, reader);
                            list.Add(val5);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        DetectInfo local = new DetectInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val4 = reader.ReadString();
                    if (val4 != null)
                        obj.detectTime = val4;
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        DetectInfo local = new DetectInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val5 = reader.ReadInt32();
                    obj.time = val5;
                    continue;
                }
                default: {
                    if (obj == null) {
                        DetectInfo local = new DetectInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            DetectInfo local = new DetectInfo();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes isSuccess as varint field 1 and detectInfo as length-delimited field 2. The body of
    /// field 2 comes from the DetectInfo overload, which itself nests Energy and FormationInfo
    /// bodies, so one DetectRep can carry three levels of length prefixes.
    /// </summary>
    private static void Write(DetectRep obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.DetectRep)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.DetectRep), obj.GetType());
        bool val1 = obj.isSuccess;
        if (val1 != default(bool)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val1, writer);
        }
        pb.DetectInfo val2 = obj.detectInfo;
        if ((((object)val2) != null)) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(val2, writer);
            ProtoModelSerializer.Write(val2, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Uses the same lazy creation and merge rules as the other Read overloads, with field 1 read
    /// as a bool and field 2 as a nested DetectInfo.
    /// </summary>
    private static pb.DetectRep Read(DetectRep obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        DetectRep local = new DetectRep();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    bool val1 = reader.ReadBoolean();
                    obj.isSuccess = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        DetectRep local = new DetectRep();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    // Passing the current detectInfo makes a repeated field 2 merge into one
                    // DetectInfo, so its formation list grows and its energy merges instead of
                    // being replaced.
                    pb.DetectInfo val10 = obj.detectInfo;
                    pb.DetectInfo val2 = ProtoModelSerializer.Read(val10, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (val2 != null)
                        obj.detectInfo = val2;
                    continue;
                }
                default: {
                    if (obj == null) {
                        DetectRep local = new DetectRep();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            DetectRep local = new DetectRep();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// All six fields, uID included, are strings written length-delimited under WireType.String,
    /// and each is skipped when null or empty. Field 6, for instance, gets the header byte 50: 6
    /// shifted left three bits, plus wire type 2. Since empty strings are never written, on reading
    /// an empty field and a null field both leave the target's value as it was.
    /// </summary>
    private static void Write(DiamondBuyReq obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.DiamondBuyReq)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.DiamondBuyReq), obj.GetType());
        string val1 = obj.sID;
        if ((((object)val1) != null && val1 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(val1, writer);
        }
        string val2 = obj.uID;
        if ((((object)val2) != null && val2 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val2, writer);
        }
        string val3 = obj.clientOrder;
        if ((((object)val3) != null && val3 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(val3, writer);
        }
        string val4 = obj.order_id;
        if ((((object)val4) != null && val4 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(val4, writer);
        }
        string val5 = obj.income_money;
        if ((((object)val5) != null && val5 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(val5, writer);
        }
        string val6 = obj.productid;
        if ((((object)val6) != null && val6 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(val6, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each case assigns its string only when ReadString gives a non-null result. A later
    /// occurrence of the same field number replaces an earlier one, so when field 4 appears twice,
    /// the last order_id wins.
    /// </summary>
    private static pb.DiamondBuyReq Read(DiamondBuyReq obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val1 = reader.ReadString();
                    if (val1 != null)
                        obj.sID = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val2 = reader.ReadString();
                    if (val2 != null)
                        obj.uID = val2;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val3 = reader.ReadString();
                    if (val3 != null)
                        obj.clientOrder = val3;
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val4 = reader.ReadString();
                    if (val4 != null)
                        obj.order_id = val4;
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val5 = reader.ReadString();
                    if (val5 != null)
                        obj.income_money = val5;
                    continue;
                }
                case 6: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val6 = reader.ReadString();
                    if (val6 != null)
                        obj.productid = val6;
                    continue;
                }
                default: {
                    if (obj == null) {
                        DiamondBuyReq local = new DiamondBuyReq();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            DiamondBuyReq local = new DiamondBuyReq();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes ID and bPassive only when they are non-default, then writes every idList element
    /// under its own field 3 header in unpacked form, so [5, 7] becomes 0x18 0x05 0x18 0x07.
    /// </summary>
    private static void Write(DisconnectionNotification obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.DisconnectionNotification)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.DisconnectionNotification), obj.GetType());
        int val1 = obj.ID;
        if (val1 != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
        }
        bool val2 = obj.bPassive;
        if (val2 != default(bool)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val2, writer);
        }
        // A null idList writes nothing, and so does an empty one, because the loop body never
        // runs; in both cases no field 3 appears on the wire.
        List<int> val3 = obj.idList;
        if ((((object)val3) != null)) {
            List<int>.Enumerator enumerator = val3.GetEnumerator();
            while (enumerator.MoveNext()) {
                int val40 = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val40, writer);
            }
        }
        EConnectionType val4 = obj.connectionType;
        // connectionType is written even when it holds its default value, unlike every other field
        // in these messages. The header goes out before the value is checked, and only
        // CONNECTION_TYPE_GATE is written; any other value throws.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        switch (val4) {
            case EConnectionType.CONNECTION_TYPE_GATE: {
                    ProtoWriter.WriteInt32((int)EConnectionType.CONNECTION_TYPE_GATE, writer);
                    break;
                }
            default: {
                    ProtoWriter.ThrowEnumException(writer, val4);
                    break;
                }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// val4 is declared outside the loop and starts at the enum default. connectionType is assigned
    /// only in case 4, so input without field 4 leaves it as obj already had it.
    /// </summary>
    private static pb.DisconnectionNotification Read(DisconnectionNotification obj, ProtoReader reader) {
        EConnectionType val4 = default(EConnectionType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        DisconnectionNotification local = new DisconnectionNotification();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val1 = reader.ReadInt32();
                    obj.ID = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        DisconnectionNotification local = new DisconnectionNotification();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    bool val2 = reader.ReadBoolean();
                    obj.bPassive = val2;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        DisconnectionNotification local = new DisconnectionNotification();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    // When obj already holds an idList, numbers read here are appended after its
                    // existing entries.
                    List<int> val3 = obj.idList;
                    {
                        if (val3 == null) {
                            val3 = new List<int>();
                        }
                        // Repeated int32 values can arrive in two forms: as separate varints, each
                        // with its own field 3 header, which is the form Write produces, or as one
                        // packed length-delimited block. The wire type of the header just read
                        // picks the branch. For example, the packed bytes 0x1A 0x02 0x05 0x07
                        // yield the same [5, 7] as the unpacked form.
                        if ((reader.WireType != WireType.String)) {
                            int fieldNumber = reader.FieldNumber;
                            do {
                                val3.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        } else {
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            // HasSubValue keeps returning true while bytes remain inside the
                            // packed block, so the loop ends exactly at the block's length and
                            // adds each varint in order.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                                val3.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token1, reader);
                        }
                    }
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        DisconnectionNotification local = new DisconnectionNotification();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    var rawValue = reader.ReadInt32();
                    // Only CONNECTION_TYPE_GATE is accepted, and any other raw number throws
                    // instead of being stored as an unnamed enum value. A new EConnectionType
                    // member therefore needs a matching case here, in the standalone Read, and in
                    // both Write switches.
                    switch (rawValue) {
                        case (int)EConnectionType.CONNECTION_TYPE_GATE: {
                                val4 = EConnectionType.CONNECTION_TYPE_GATE;
                                break;
                            }
                        default: {
                                reader.ThrowEnumException(typeof(EConnectionType), rawValue);
                                break;
                            }
                    }
                    obj.connectionType = val4;
                    continue;
                }
                default: {
                    if (obj == null) {
                        DisconnectionNotification local = new DisconnectionNotification();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            DisconnectionNotification local = new DisconnectionNotification();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes a bare enum as field 1 with a varint value, so the output is the byte 0x08 followed
    /// by the member's number. The header goes out before the switch, so a rejected value throws
    /// after that header byte is already in the writer.
    /// </summary>
    private static void Write(pb.EConnectionType obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj) {
            case EConnectionType.CONNECTION_TYPE_GATE: {
                    ProtoWriter.WriteInt32((int)EConnectionType.CONNECTION_TYPE_GATE, writer);
                    break;
                }
            default: {
                    ProtoWriter.ThrowEnumException(writer, obj);
                    break;
                }
        }
    }
    /// <summary>
    /// The obj argument is not used; the result depends only on the next varint. A number other
    /// than CONNECTION_TYPE_GATE throws.
    /// </summary>
    private static pb.EConnectionType Read(pb.EConnectionType obj, ProtoReader reader) {
        EConnectionType val4 = default(EConnectionType);
        var rawValue = reader.ReadInt32();
        switch (rawValue) {
            case (int)EConnectionType.CONNECTION_TYPE_GATE: {
                    val4 = EConnectionType.CONNECTION_TYPE_GATE;
                    break;
                }
            default: {
                    reader.ThrowEnumException(typeof(EConnectionType), rawValue);
                    break;
                }
        }
        return val4;
    }
    /// <summary>
    /// The type has no fields of its own, so the only output is the extension data the instance
    /// carries, and an instance with no stored extension data writes zero bytes.
    /// </summary>
    private static void Write(EmptyPacket obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.EmptyPacket)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.EmptyPacket), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field number falls to the default case and is kept as extension data, and input with
    /// no fields still produces a new instance through the check after the loop.
    /// </summary>
    private static pb.EmptyPacket Read(EmptyPacket obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default: {
                    if (obj == null) {
                        EmptyPacket local = new EmptyPacket();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            EmptyPacket local = new EmptyPacket();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// The four resources are written as int64 varints in fields 1 to 4 and needBadge as an int32
    /// varint in field 5, each only when non-zero. For example, gold = 300 gives the header 0x08
    /// followed by 0xAC 0x02, because 300 splits into the 7-bit groups 44 and 2.
    /// </summary>
    private static void Write(Energy obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.Energy)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.Energy), obj.GetType());
        long val1 = obj.gold;
        if (val1 != default(long)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val1, writer);
        }
        long val2 = obj.silicate;
        if (val2 != default(long)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val2, writer);
        }
        long val3 = obj.crystal;
        if (val3 != default(long)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val3, writer);
        }
        long val4 = obj.uranium;
        if (val4 != default(long)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val4, writer);
        }
        int val5 = obj.needBadge;
        if (val5 != default(int)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val5, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 1 to 4 are read as 64-bit values and field 5 as 32-bit, matching Write. When
    /// DetectInfo calls this, obj is the current energy value, so fields present in the input
    /// overwrite its values and the rest stay as they were.
    /// </summary>
    private static pb.Energy Read(Energy obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        Energy local = new Energy();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    long val1 = reader.ReadInt64();
                    obj.gold = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        Energy local = new Energy();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    long val2 = reader.ReadInt64();
                    obj.silicate = val2;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        Energy local = new Energy();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    long val3 = reader.ReadInt64();
                    obj.crystal = val3;
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        Energy local = new Energy();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    long val4 = reader.ReadInt64();
                    obj.uranium = val4;
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        Energy local = new Energy();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val5 = reader.ReadInt32();
                    obj.needBadge = val5;
                    continue;
                }
                default: {
                    if (obj == null) {
                        Energy local = new Energy();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            Energy local = new Energy();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes msgID as a varint in field 1 and content as a string in field 2, so an Error with
    /// msgID 0 and empty content writes nothing but extension data.
    /// </summary>
    private static void Write(Error obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.Error)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.Error), obj.GetType());
        int val1 = obj.msgID;
        if (val1 != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
        }
        string val2 = obj.content;
        if ((((object)val2) != null && val2 != (string.Empty))) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val2, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// msgID is overwritten by each field 1 that appears, while content is assigned only for a
    /// non-null ReadString result.
    /// </summary>
    private static pb.Error Read(Error obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        Error local = new Error();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val1 = reader.ReadInt32();
                    obj.msgID = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        Error local = new Error();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    string val2 = reader.ReadString();
                    if (val2 != null)
                        obj.content = val2;
                    continue;
                }
                default: {
                    if (obj == null) {
                        Error local = new Error();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            Error local = new Error();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
    /// <summary>
    /// Writes three int32 varints, loc, shipID and shipCount, in fields 1 to 3. DetectInfo calls
    /// this once per list element inside a sub-item, so a formation with all three at 0 still
    /// appears as a field 3 entry with an empty body.
    /// </summary>
    private static void Write(FormationInfo obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(pb.FormationInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(pb.FormationInfo), obj.GetType());
        int val1 = obj.loc;
        if (val1 != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
        }
        int val2 = obj.shipID;
        if (val2 != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
        }
        int val3 = obj.shipCount;
        if (val3 != default(int)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// When DetectInfo's list case calls this, obj is null, so the instance is created here, either
    /// at the first field or after the loop when the body is empty.
    /// </summary>
    private static pb.FormationInfo Read(FormationInfo obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        FormationInfo local = new FormationInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val1 = reader.ReadInt32();
                    obj.loc = val1;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        FormationInfo local = new FormationInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val2 = reader.ReadInt32();
                    obj.shipID = val2;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        FormationInfo local = new FormationInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    int val3 = reader.ReadInt32();
                    obj.shipCount = val3;
                    continue;
                }
                default: {
                    if (obj == null) {
                        FormationInfo local = new FormationInfo();
                        ProtoReader.NoteObject(local, reader);
                        obj = local;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            FormationInfo local = new FormationInfo();
            ProtoReader.NoteObject(local, reader);
            obj = local;
        }
        return obj;
    }
}
