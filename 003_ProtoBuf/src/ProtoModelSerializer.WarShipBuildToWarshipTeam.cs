/*
 * Converts a set of warship message types to and from the protocol buffers wire format, through
 * static Write and Read overloads in the partial ProtoModelSerializer model. Each Write first
 * checks the exact runtime type. It then emits every field whose value differs from its type
 * default, under a fixed field number, and ends by re-emitting any unknown fields stored on the
 * object. Each Read loops over field headers until the reader reports the end and switches on the
 * field number. It creates the target object on the first field it sees and sends unrecognised
 * numbers into the object's extension data. Nested messages (energy, point, formationInfos) go
 * through the matching overload between paired StartSubItem and EndSubItem calls, so writer and
 * reader must agree on field numbers and wire types for every type.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
    public sealed partial class ProtoModelSerializer : TypeModel
    {
        /// <summary>
        /// Fills a WarShipBuildRep from the reader's current message. A null instance means no
        /// object exists yet. Passing an existing object lets incoming fields be applied onto it,
        /// so members absent from the stream keep whatever value the object already held.
        /// </summary>
        private static global::pb.WarShipBuildRep Read(global::pb.WarShipBuildRep instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop; each positive result is the number of the next field.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    // The object is built on the first field seen, whatever its number, and
                    // registered with the reader through NoteObject straight after construction,
                    // before any value is read into it.
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Scalar cases overwrite. If field 1 arrives twice, first false and then true,
                    // isSuccess ends up true because the later occurrence wins.
                    instance.isSuccess = source.ReadBoolean();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // In this response ID is field 2 and uID field 3, while field 1 carries
                    // isSuccess. WarShipBuildReq numbers them one lower, so numbers must be
                    // matched per type, not by member name.
                    instance.ID = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // uID is a 64-bit varint; any long written with WriteInt64 reads back exactly,
                    // negatives included.
                    instance.uID = source.ReadInt64();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.count = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // leftTime and totalTime sit on fields 5 and 6, the same numbers these names
                    // use in WarShipInfo and WarshipTeamInfo.
                    instance.leftTime = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.totalTime = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // producID is field 7, the same number WarShipBuildSpeedUpRep uses for it.
                    instance.producID = source.ReadInt64();
                    break;
                // Any number without a case, for example 8, is kept as raw extension data instead
                // of being dropped, so a later Write of the same object can emit it again. The
                // cast requires the type to implement IExtensible.
                default:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((IExtensible)instance);
                    break;
            }
            // Reached when the stream held no fields at all. A zero-length message still yields a
            // fresh object with all defaults, so this method never returns null.
            if (instance == null)
            {
                instance = new global::pb.WarShipBuildRep();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes WarShipBuildReq. The exact-type check throws for a subclass before any byte is
        /// written, because this method handles only the four declared fields.
        /// </summary>
        private static void Write(global::pb.WarShipBuildReq instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::pb.WarShipBuildReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.WarShipBuildReq), instance.GetType());
            int num0 = instance.ID;
            // A field equal to its default is skipped entirely. A request with ID 0, uID 0, count
            // 0 and buildID 0 produces no bytes apart from stored extension data, and reading that
            // back gives the same zeros.
            if (num0 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // Int32 is written as a plain varint. A small positive value such as 5 takes one
                // byte, while a negative value such as -1 is sign-extended and takes ten.
                ProtoBuf.ProtoWriter.WriteInt32(num0, dest);
            }
            long num1 = instance.uID;
            if (num1 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            int num2 = instance.count;
            if (num2 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
            int num3 = instance.buildID;
            if (num3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }
            // Unknown fields collected by Read are appended after the known ones, so a message
            // passed through Read and then Write keeps fields this code does not understand.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads WarShipBuildReq using the numbers its Write emits: 1 ID, 2 uID, 3 count, 4
        /// buildID. Changing a number on one side only moves that value into extension data without
        /// any error.
        /// </summary>
        private static global::pb.WarShipBuildReq Read(global::pb.WarShipBuildReq instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ID = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.uID = source.ReadInt64();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.count = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.buildID = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Numbers outside 1 to 4, such as 5, land here and are replayed at the end by
                    // the matching Write.
                    source.AppendExtensionData((IExtensible)instance);
                    break;
            }
            // If the caller passed an existing object, this branch is skipped and that same object
            // is returned, modified in place.
            if (instance == null)
            {
                instance = new global::pb.WarShipBuildReq();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes WarShipBuildSpeedUpRep with field numbers 1, 2 and 7 only; numbers 3 to 6 carry
        /// nothing for this type.
        /// </summary>
        private static void Write(global::pb.WarShipBuildSpeedUpRep instance, ProtoBuf.ProtoWriter dest)
        {
            // Passing a subclass throws here, before any field header reaches the writer.
            if (instance.GetType() != typeof(global::pb.WarShipBuildSpeedUpRep)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.WarShipBuildSpeedUpRep), instance.GetType());
            bool isSpecified0 = instance.isSuccess;
            // Booleans are written only when true. False is the default and is left out, and a
            // freshly created object read back has false anyway.
            if (isSpecified0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(isSpecified0, dest);
            }
            long num1 = instance.uID;
            if (num1 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            // producID keeps field 7, matching WarShipBuildRep, which leaves a gap after field 2.
            long num2 = instance.producID;
            if (num2 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reader for WarShipBuildSpeedUpRep. Fields 3 to 6, which WarShipBuildRep uses for count
        /// and the two times, fall into the default branch here and are kept as extension data.
        /// </summary>
        private static global::pb.WarShipBuildSpeedUpRep Read(global::pb.WarShipBuildSpeedUpRep instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.isSuccess = source.ReadBoolean();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.uID = source.ReadInt64();
                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.producID = source.ReadInt64();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpRep();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((IExtensible)instance);
                    break;
            }
            if (instance == null)
            {
                instance = new global::pb.WarShipBuildSpeedUpRep();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a speed-up request with uID on field 1 and buildID on field 2, both varints; the
        /// Read below uses the same two numbers.
        /// </summary>
        private static void Write(global::pb.WarShipBuildSpeedUpReq instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::pb.WarShipBuildSpeedUpReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.WarShipBuildSpeedUpReq), instance.GetType());
            long num0 = instance.uID;
            if (num0 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num0, dest);
            }
            int num1 = instance.buildID;
            if (num1 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        private static global::pb.WarShipBuildSpeedUpReq Read(global::pb.WarShipBuildSpeedUpReq instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // uID is field 1 in this type, whereas WarShipBuildReq puts it on field 2.
                    instance.uID = source.ReadInt64();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.buildID = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipBuildSpeedUpReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((IExtensible)instance);
                    break;
            }
            if (instance == null)
            {
                instance = new global::pb.WarShipBuildSpeedUpReq();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes WarShipInfo: twelve fields numbered 1 to 12, then three more on 20, 21 and 22.
        /// </summary>
        private static void Write(global::pb.WarShipInfo instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::pb.WarShipInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.WarShipInfo), instance.GetType());
            int num0 = instance.ID;
            if (num0 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num0, dest);
            }
            long num1 = instance.uID;
            if (num1 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            int num2 = instance.count;
            if (num2 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
            var tmp3 = instance.energy;
            // energy is a nested message, written as length-delimited field 4 only when non-null.
            // StartSubItem and EndSubItem let the writer produce the length prefix around the
            // nested output, so they must stay paired around exactly one nested Write.
            if (tmp3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
                // Overload resolution picks the Write for energy's declared type.
                Write(tmp3, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            int num5 = instance.leftTime;
            if (num5 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }
            int num6 = instance.totalTime;
            if (num6 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            // The bonuses on fields 7 to 11 and combatPower on 12 all follow the skip-if-zero
            // rule; a negative bonus costs ten bytes as a varint.
            int num7 = instance.addHP;
            if (num7 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
            }
            int num8 = instance.addHit;
            if (num8 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
            }
            int num9 = instance.addCrit;
            if (num9 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
            }
            int num10 = instance.addDodge;
            if (num10 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num10, dest);
            }
            int num11 = instance.addTough;
            if (num11 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num11, dest);
            }
            int num12 = instance.combatPower;
            if (num12 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num12, dest);
            }
            float num20 = instance.startUpgradeTimestamp;
            // Floats are compared with ==, so both 0.0f and -0.0f are skipped, while NaN compares
            // unequal to 0 and is written. Fixed32 always takes four bytes, whatever the value.
            if (num20 != default(float))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(num20, dest);
            }
            float num21 = instance.endUpgradeTimestamp;
            if (num21 != default(float))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(num21, dest);
            }
            bool num22 = instance.isWaiting;
            // isWaiting follows the boolean rule above: only true reaches the stream.
            if (num22)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(num22, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads WarShipInfo with the numbers its Write uses, including the gap between 12 and 20;
        /// numbers 13 to 19 go to extension data.
        /// </summary>
        private static global::pb.WarShipInfo Read(global::pb.WarShipInfo instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ID = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.uID = source.ReadInt64();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.count = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // StartSubItem reads the length prefix and limits the inner Read to that many
                    // bytes. The inner loop's ReadFieldHeader therefore returns 0 at the end of
                    // the sub-message rather than at the end of the outer one.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current energy value is passed in, so the inner Read can apply fields
                    // onto an existing object. The assignment below happens only for a non-null
                    // result.
                    var tmp4 = Read(instance.energy, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (tmp4 != null) instance.energy = tmp4;
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.leftTime = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.totalTime = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.addHP = source.ReadInt32();
                    break;
                case 8:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.addHit = source.ReadInt32();
                    break;
                case 9:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.addCrit = source.ReadInt32();
                    break;
                case 10:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.addDodge = source.ReadInt32();
                    break;
                case 11:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.addTough = source.ReadInt32();
                    break;
                case 12:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.combatPower = source.ReadInt32();
                    break;
                case 20:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Fields 20 and 21 are read as 32-bit floats, matching the Fixed32 wire type
                    // the Write uses for them.
                    instance.startUpgradeTimestamp = source.ReadSingle();
                    break;
                case 21:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.endUpgradeTimestamp = source.ReadSingle();
                    break;
                case 22:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.isWaiting = source.ReadBoolean();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::pb.WarShipInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((IExtensible)instance);
                    break;
            }
            if (instance == null)
            {
                instance = new global::pb.WarShipInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes WarshipRepairInfo. Unlike WarShipInfo, uID is field 1 and ID is field 2 here, so
        /// the two types' numbers are not interchangeable.
        /// </summary>
        private static void Write(global::pb.WarshipRepairInfo instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::pb.WarshipRepairInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.WarshipRepairInfo), instance.GetType());
            long num0 = instance.uID;
            if (num0 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num0, dest);
            }
            int num1 = instance.ID;
            if (num1 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
            }
            int num2 = instance.count;
            if (num2 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
            // diamond and gold are Int32 varints on fields 4 and 5; zero amounts are left out.
            int num3 = instance.diamond;
            if (num3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }
            int num4 = instance.gold;
            if (num4 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads with the same 1 to 5 mapping. A message with only gold set gives an object whose
        /// other four fields keep their defaults, or their prior values when an existing instance
        /// is passed in.
        /// </summary>
        private static global::pb.WarshipRepairInfo Read(global::pb.WarshipRepairInfo instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new global::pb.WarshipRepairInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.uID = source.ReadInt64();
                    break;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::pb.WarshipRepairInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ID = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::pb.WarshipRepairInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.count = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::pb.WarshipRepairInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.diamond = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::pb.WarshipRepairInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.gold = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        instance = new global::pb.WarshipRepairInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((IExtensible)instance);
                    break;
            }
            if (instance == null)
            {
                instance = new global::pb.WarshipRepairInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes WarshipTeamInfo, which combines scalars, a string, a nested point message, an
        /// enum status and a repeated formationInfos list.
        /// </summary>
        private static void Write(global::pb.WarshipTeamInfo instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::pb.WarshipTeamInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.WarshipTeamInfo), instance.GetType());
            long num1 = instance.uID;
            if (num1 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            string str2 = instance.name;
            // Null and the empty string are both left out, so a reader cannot tell them apart;
            // each becomes an absent field 2.
            if (str2 != null && str2 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // The string is written as UTF-8 behind a length prefix.
                ProtoBuf.ProtoWriter.WriteString(str2, dest);
            }
            int num3 = instance.level;
            if (num3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }
            var tmp4 = instance.point;
            // point is a nested message on field 4, written between StartSubItem and EndSubItem in
            // the same way as energy in WarShipInfo; a null point writes nothing.
            if (tmp4 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                Write(tmp4, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            int num5 = instance.leftTime;
            if (num5 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }
            int num6 = instance.totalTime;
            if (num6 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            int num7 = instance.totalSource;
            if (num7 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
            }
            var tmp8 = instance.status;
            // MARCH is never written. A reader that sees no field 8 keeps the target's
            // current status value.
            if (tmp8 != global::pb.WarshipTeamStatus.MARCH)
            {
                // Status is mapped to fixed wire numbers rather than its underlying value: GATHER
                // writes 2, INWARD 3 and END 4. Any other value, such as one cast from an
                // arbitrary integer, reaches ThrowEnumException.
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                var n220 = tmp8;
                if (n220 == global::pb.WarshipTeamStatus.MARCH)
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                }
                else if (n220 == global::pb.WarshipTeamStatus.GATHER)
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
                else if (n220 == global::pb.WarshipTeamStatus.INWARD)
                {
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                }
                else if (n220 == global::pb.WarshipTeamStatus.END)
                {
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                }
                else
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp8);
                }
            }
            var tmp9 = instance.formationInfos;
            // formationInfos is written as one field 9 entry per element in enumeration order,
            // each its own length-delimited sub-message, so three formations give three separate
            // field 9 records. A null or empty collection writes nothing.
            if (tmp9 != null)
            {
                var tmp9Elem = tmp9;
                foreach (global::pb.FormationInfo tmp9ArrayElem in tmp9Elem)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    // Each element gets its own token, and each StartSubItem must be closed by its
                    // EndSubItem before the next element starts.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp9ArrayElem, dest);
                    Write(tmp9ArrayElem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Extension data goes last here as well, after all the repeated field 9 entries.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
