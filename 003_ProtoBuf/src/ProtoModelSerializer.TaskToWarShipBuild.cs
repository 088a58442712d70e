/*
 * Converts a set of message types to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader: a task record with enum fields and a nested list of
 * ObjectInfo items, a purchase request with one field, and several request and reply messages with
 * a few integer and boolean fields. Each message Write method first insists on the exact runtime
 * type. It then emits non-default fields in ascending field-number order and finishes with any
 * unknown fields kept from an earlier read. Each Read method loops over field headers until the
 * current message ends, creating the target object only when it is needed. Unknown numbers are
 * stored as extension data so a later Write can emit them again. Enum values are mapped explicitly
 * in both directions, so the numbering of the enum members has to stay in step with these
 * switches.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// An optimised serialization model
/// </summary>
public sealed partial class ProtoModelSerializer : TypeModel
{
    /// <summary>
    /// Writes TaskInfo fields 1 to 13 in ascending order and omits each one that still holds its
    /// default. An all-default TaskInfo therefore contributes no bytes of its own, apart from any
    /// stored extension data. The nested ObjectInfo items are framed as length-prefixed sub-items
    /// by the rewardList loop below.
    /// </summary>
    private static void Write(pb.TaskInfo instance, global::ProtoBuf.ProtoWriter writer)
    {
        // Uses an exact type comparison rather than an is-check, so an object whose runtime type
        // derives from TaskInfo is refused through ThrowUnexpectedSubtype instead of being written
        // with only TaskInfo's fields. A null instance fails at the GetType call with a
        // NullReferenceException before anything is written.
        if((((object)(instance)).GetType()) != (typeof(pb.TaskInfo)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.TaskInfo), ((object)(instance)).GetType());
        }
        // uID is sent as field 1 with the varint wire type, and 0 is omitted. The tag byte is (1
        // << 3) | 0 = 0x08, so a uID of 5 is written as 08 05. Negative Int64 values are legal but
        // always take ten varint bytes.
        global::System.Int64 num = instance.uID;
        if(num != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        }
        global::System.String str = instance.name;
        // Taken together, the two tests pass only for a string that is neither null nor empty, so
        // null and "" both leave field 2 out. Field 2 with the length-delimited wire type gets the
        // tag (2 << 3) | 2 = 0x12, followed by the UTF-8 byte length and then the bytes.
        if((((((object)(str)) != (null)) && ((((object)(str)) == null) || (str != "")))))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        pb.TaskType num2 = instance.type;
        // MAIN_TYPE is treated as the default and never written. Reading leaves type untouched when
        // field 3 is missing, so the value only comes back as MAIN_TYPE if the target instance
        // already holds it.
        if(num2 != (pb.TaskType.MAIN_TYPE))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // The member's own integer is written, while the reader maps wire 1, 2 and 3 to
            // MAIN_TYPE, DAY_TYPE and ACHIVEMENT_TYPE. Both sides agree only while those members keep
            // the numbers 1, 2 and 3.
            switch(num2)
            {
                // Each case writes the same integer that a plain cast of num2 would give. Listing
                // the members means that a value matching none of them falls through to default
                // instead of being sent as an arbitrary number.
                case (pb.TaskType.MAIN_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.TaskType.MAIN_TYPE)), writer);
                    break;
                case (pb.TaskType.DAY_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.TaskType.DAY_TYPE)), writer);
                    break;
                case (pb.TaskType.ACHIVEMENT_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.TaskType.ACHIVEMENT_TYPE)), writer);
                    break;
                // Any TaskType value outside the three cased members, such as one produced by
                // casting the int 7, ends here. By this point the field 3 header has already gone
                // to the writer.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, num2);
                    break;
            }
        }
        pb.MainTaskType num3 = instance.mainTaskType;
        // ROLE_TYPE is the skipped default here. The reader maps wire 1 to ROLE_TYPE and 2 to 6 to
        // the other five members in this order, so those six must keep the numbers 1 to 6.
        if(num3 != (pb.MainTaskType.ROLE_TYPE))
        {
            // The tag for field 4 is (4 << 3) | 0 = 0x20. ARMY_TYPE, which the reader expects as
            // 2, therefore goes out as the two bytes 20 02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            switch(num3)
            {
                case (pb.MainTaskType.ROLE_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.MainTaskType.ROLE_TYPE)), writer);
                    break;
                case (pb.MainTaskType.ARMY_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.MainTaskType.ARMY_TYPE)), writer);
                    break;
                case (pb.MainTaskType.BUILD_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.MainTaskType.BUILD_TYPE)), writer);
                    break;
                case (pb.MainTaskType.LEVEL_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.MainTaskType.LEVEL_TYPE)), writer);
                    break;
                case (pb.MainTaskType.TECH_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.MainTaskType.TECH_TYPE)), writer);
                    break;
                case (pb.MainTaskType.RESOURCE_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.MainTaskType.RESOURCE_TYPE)), writer);
                    break;
                // This is the same guard as for TaskType: a MainTaskType value that is none of the
                // six cased members throws instead of being written.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, num3);
                    break;
            }
        }
        pb.AchiveType num4 = instance.achiveType;
        // BASIC_TYPE is the skipped default. The reader expects BASIC_TYPE, MILITARY_TYPE and HONOUR_TYPE as 1, 2
        // and 3.
        if(num4 != (pb.AchiveType.BASIC_TYPE))
        {
            // The tag for field 5 is (5 << 3) | 0 = 40 = 0x28. MILITARY_TYPE, which the reader
            // expects as 2, therefore becomes 28 02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            switch(num4)
            {
                case (pb.AchiveType.BASIC_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.AchiveType.BASIC_TYPE)), writer);
                    break;
                case (pb.AchiveType.MILITARY_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.AchiveType.MILITARY_TYPE)), writer);
                    break;
                case (pb.AchiveType.HONOUR_TYPE):
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.AchiveType.HONOUR_TYPE)), writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, num4);
                    break;
            }
        }
        // msg follows the same rule as name: it is written only when non-null and non-empty, as
        // field 6 with the tag (6 << 3) | 2 = 0x32.
        global::System.String str2 = instance.msg;
        if((((((object)(str2)) != (null)) && ((((object)(str2)) == null) || (str2 != "")))))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str2, writer);
        }
        // process and processLimit become fields 7 and 8 as int32 varints, and a zero is not sent.
        // A reader cannot tell an explicit 0 from a missing field and keeps whatever value its
        // target already holds. A negative int32 is sign-extended and costs ten bytes.
        global::System.Int32 num5 = instance.process;
        if(num5 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        }
        global::System.Int32 num6 = instance.processLimit;
        if(num6 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
        }
        // A null rewardList and an empty one produce the same output, namely no field 9 at all.
        // Otherwise each element becomes a separate field 9 record in list order, so three items
        // give three headers with the tag (9 << 3) | 2 = 0x4A.
        global::System.Collections.Generic.List<pb.ObjectInfo> list = instance.rewardList;
        if(list != (null))
        {
            global::System.Collections.Generic.List<pb.ObjectInfo> list2 = list;
            foreach(pb.ObjectInfo item in list2)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                // StartSubItem begins a length-delimited block whose length prefix is settled by
                // the matching EndSubItem once the element's bytes have been written. Each token
                // has to be handed back to EndSubItem in the same nesting order in which it was
                // taken.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Overload resolution on the static type of item selects the ObjectInfo Write, not
                // the TaskInfo one, so this call does not recurse into this method.
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // starLevel goes out as field 10 (tag 0x50) and achievementCount as field 11 (tag 0x58).
        // Zero is omitted in both cases.
        global::System.Int32 num7 = instance.starLevel;
        if(num7 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
        }
        global::System.Int32 num8 = instance.achievementCount;
        if(num8 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
        }
        // isFinished is written only when true, as field 12 with the varint value 1, which gives
        // the bytes 60 01. A false value leaves the field out.
        global::System.Boolean flag = instance.isFinished;
        if(flag != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        // ID is a separate Int32 on field 13 (tag 0x68), distinct from the Int64 uID on field 1.
        // Both are written when non-zero.
        global::System.Int32 num9 = instance.ID;
        if(num9 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num9, writer);
        }
        // Emits fields that an earlier Read stored on this instance because their numbers matched
        // no case, so those fields survive a read-then-write round trip. They follow field 13,
        // which means the output is not in strict field order whenever such data exists.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads fields in whatever order they arrive, and a repeated scalar field ends up with its
    /// last value. When a non-null instance is passed in, fields missing from the input keep their
    /// current values, so the call merges into that object. The method always returns a non-null
    /// TaskInfo.
    /// </summary>
    private static pb.TaskInfo Read(pb.TaskInfo instance, global::ProtoBuf.ProtoReader reader)
    {
        // These locals carry a mapped enum value from its switch to the assignment in the same
        // case. On the throwing path they are never stored into the instance.
        pb.TaskType _Type_loc_2048153591_213 = default(pb.TaskType);
        pb.MainTaskType _MainTaskType_loc_2072373993_214 = default(pb.MainTaskType);
        pb.AchiveType _AchiveType_loc_2118820733_220 = default(pb.AchiveType);
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the current message or sub-item
        // has no more bytes. For the input 08 05 68 07 the first pass handles field 1 with uID =
        // 5, the second handles field 13 with ID = 7, and the third returns 0 and ends the loop.
        while((((num = reader.ReadFieldHeader()) > 0)))
        {
            switch(num)
            {
                case 1:
                    // The object is created lazily, when the first field arrives, and is
                    // registered with the reader through NoteObject before any member is set.
                    // Every case repeats this so that whichever field comes first finds an
                    // instance to write into.
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_205 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_205, reader);
                        instance = _TaskInfo_loc_267430246_205;
                    }
                    // uID is assigned unconditionally, so an explicit 0 on the wire overwrites a
                    // non-zero value in a merged instance, whereas an absent field 1 leaves it
                    // alone.
                    global::System.Int64 _TaskInfo_uID_get_208 = reader.ReadInt64();
                    instance.uID = _TaskInfo_uID_get_208;
                    break;
                case 2:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_209 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_209, reader);
                        instance = _TaskInfo_loc_267430246_209;
                    }
                    global::System.String _TaskInfo_name_get_210 = reader.ReadString();
                    // Only a null result is skipped. An empty string read from the wire differs
                    // from null and is assigned, so an explicit empty field 2 clears name, while
                    // an omitted one does not.
                    if((_TaskInfo_name_get_210 != null))
                    {
                        instance.name = _TaskInfo_name_get_210;
                    }
                    break;
                case 3:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_211 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_211, reader);
                        instance = _TaskInfo_loc_267430246_211;
                    }
                    // The bytes 18 02 arrive here as field 3 (because (3 << 3) | 0 = 0x18) with
                    // the value 2, which the switch below turns into DAY_TYPE.
                    global::System.Int32 _Type_loc_2048087871_212 = reader.ReadInt32();
                    // Wire values map to members by number: 1 is MAIN_TYPE, 2 is DAY_TYPE and 3 is
                    // ACHIVEMENT_TYPE. Any other integer, such as 0 or 4, throws instead of producing
                    // an undefined enum value.
                    switch(_Type_loc_2048087871_212)
                    {
                        case (1):
                            _Type_loc_2048153591_213 = (pb.TaskType.MAIN_TYPE);
                            break;
                        case (2):
                            _Type_loc_2048153591_213 = (pb.TaskType.DAY_TYPE);
                            break;
                        case (3):
                            _Type_loc_2048153591_213 = (pb.TaskType.ACHIVEMENT_TYPE);
                            break;
                        default:
                            reader.ThrowEnumException(typeof(pb.TaskType), _Type_loc_2048087871_212);
                            break;
                    }
                    // The cast is to the same type and changes nothing. The mapped value replaces
                    // any type set earlier, including one from a previous field 3 in the same
                    // input.
                    pb.TaskType _TaskInfo_type_get_215 = (pb.TaskType)_Type_loc_2048153591_213;
                    instance.type = _TaskInfo_type_get_215;
                    break;
                case 4:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_216 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_216, reader);
                        instance = _TaskInfo_loc_267430246_216;
                    }
                    // The bytes 20 06 reach this case as field 4 with the value 6, which maps to
                    // RESOURCE_TYPE. A 7 or a 0 goes to the default branch and throws.
                    global::System.Int32 _MainTaskType_loc_2072308484_217 = reader.ReadInt32();
                    // Wire 1 becomes ROLE_TYPE. A peer that sends ROLE_TYPE explicitly and one that
                    // omits it give the same result only if the target already holds ROLE_TYPE.
                    switch(_MainTaskType_loc_2072308484_217)
                    {
                        case (1):
                            _MainTaskType_loc_2072373993_214 = (pb.MainTaskType.ROLE_TYPE);
                            break;
                        case (2):
                            _MainTaskType_loc_2072373993_214 = (pb.MainTaskType.ARMY_TYPE);
                            break;
                        case (3):
                            _MainTaskType_loc_2072373993_214 = (pb.MainTaskType.BUILD_TYPE);
                            break;
                        case (4):
                            _MainTaskType_loc_2072373993_214 = (pb.MainTaskType.LEVEL_TYPE);
                            break;
                        case (5):
                            _MainTaskType_loc_2072373993_214 = (pb.MainTaskType.TECH_TYPE);
                            break;
                        case (6):
                            _MainTaskType_loc_2072373993_214 = (pb.MainTaskType.RESOURCE_TYPE);
                            break;
                        default:
                            reader.ThrowEnumException(typeof(pb.MainTaskType), _MainTaskType_loc_2072308484_217);
                            break;
                    }
                    // Assignment happens only after a successful mapping, so a rejected number
                    // leaves mainTaskType exactly as it was before the exception.
                    pb.MainTaskType _TaskInfo_mainTaskType_get_218 = (pb.MainTaskType)_MainTaskType_loc_2072373993_214;
                    instance.mainTaskType = _TaskInfo_mainTaskType_get_218;
                    break;
                case 5:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_219 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_219, reader);
                        instance = _TaskInfo_loc_267430246_219;
                    }
                    // ThrowEnumException receives typeof(pb.AchiveType) and the raw wire number.
                    // The bytes 28 02 end as MILITARY_TYPE, and any number outside 1 to 3 stops
                    // the read.
                    global::System.Int32 _AchiveType_loc_2118739802_221 = reader.ReadInt32();
                    switch(_AchiveType_loc_2118739802_221)
                    {
                        case (1):
                            _AchiveType_loc_2118820733_220 = (pb.AchiveType.BASIC_TYPE);
                            break;
                        case (2):
                            _AchiveType_loc_2118820733_220 = (pb.AchiveType.MILITARY_TYPE);
                            break;
                        case (3):
                            _AchiveType_loc_2118820733_220 = (pb.AchiveType.HONOUR_TYPE);
                            break;
                        default:
                            reader.ThrowEnumException(typeof(pb.AchiveType), _AchiveType_loc_2118739802_221);
                            break;
                    }
                    pb.AchiveType _TaskInfo_achiveType_get_222 = (pb.AchiveType)_AchiveType_loc_2118820733_220;
                    instance.achiveType = _TaskInfo_achiveType_get_222;
                    break;
                case 6:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_223 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_223, reader);
                        instance = _TaskInfo_loc_267430246_223;
                    }
                    // msg uses the same null test as name: an explicit empty field 6 is assigned,
                    // while a missing one keeps the current value.
                    global::System.String _TaskInfo_msg_get_224 = reader.ReadString();
                    if((_TaskInfo_msg_get_224 != null))
                    {
                        instance.msg = _TaskInfo_msg_get_224;
                    }
                    break;
                case 7:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_225 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_225, reader);
                        instance = _TaskInfo_loc_267430246_225;
                    }
                    // process, processLimit, starLevel, achievementCount and ID are all read as
                    // int32 varints and assigned unconditionally, so repeated fields resolve to
                    // their last value.
                    global::System.Int32 _TaskInfo_process_get_226 = reader.ReadInt32();
                    instance.process = _TaskInfo_process_get_226;
                    break;
                case 8:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_227 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_227, reader);
                        instance = _TaskInfo_loc_267430246_227;
                    }
                    global::System.Int32 _TaskInfo_processLimit_get_228 = reader.ReadInt32();
                    instance.processLimit = _TaskInfo_processLimit_get_228;
                    break;
                case 9:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_229 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_229, reader);
                        instance = _TaskInfo_loc_267430246_229;
                    }
                    // When the target already holds a rewardList, decoded items are appended after
                    // its current elements rather than replacing them.
                    List<pb.ObjectInfo> _TaskInfo_rewardList_get_230 = instance.rewardList;
                    if(_TaskInfo_rewardList_get_230 == (null))
                    {
                        _TaskInfo_rewardList_get_230 = new global::System.Collections.Generic.List<pb.ObjectInfo>();
                    }
                    // The captured number is 9. TryReadFieldHeader consumes the next header only
                    // if it is also field 9; any other header is left unread for the outer loop's
                    // ReadFieldHeader.
                    int _981_num = reader.FieldNumber;
                    do
                    {
                        List<pb.ObjectInfo> _TaskInfo_rewardList_get_230_wrappedInvoke = _TaskInfo_rewardList_get_230;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes each element a fresh ObjectInfo. Between StartSubItem
                        // and EndSubItem the reader is limited to that element's length-prefixed
                        // bytes, so the nested Read's header loop stops at the end of the element.
                        pb.ObjectInfo _ObjectInfo_loc_273402726_231 = Read((pb.ObjectInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        _TaskInfo_rewardList_get_230_wrappedInvoke.Add(_ObjectInfo_loc_273402726_231);
                    } while((((reader.TryReadFieldHeader(_981_num)))));
                    break;
                case 10:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_232 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_232, reader);
                        instance = _TaskInfo_loc_267430246_232;
                    }
                    global::System.Int32 _TaskInfo_starLevel_get_233 = reader.ReadInt32();
                    instance.starLevel = _TaskInfo_starLevel_get_233;
                    break;
                case 11:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_234 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_234, reader);
                        instance = _TaskInfo_loc_267430246_234;
                    }
                    global::System.Int32 _TaskInfo_achievementCount_get_235 = reader.ReadInt32();
                    instance.achievementCount = _TaskInfo_achievementCount_get_235;
                    break;
                case 12:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_236 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_236, reader);
                        instance = _TaskInfo_loc_267430246_236;
                    }
                    // isFinished is assigned unconditionally, so an explicit false on the wire
                    // resets a true value in a merged instance.
                    global::System.Boolean _TaskInfo_isFinished_get_237 = reader.ReadBoolean();
                    instance.isFinished = _TaskInfo_isFinished_get_237;
                    break;
                case 13:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_238 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_238, reader);
                        instance = _TaskInfo_loc_267430246_238;
                    }
                    global::System.Int32 _TaskInfo_ID_get_239 = reader.ReadInt32();
                    instance.ID = _TaskInfo_ID_get_239;
                    break;
                // Any field number outside 1 to 13 lands here. AppendExtensionData stores the raw
                // field on the instance, which is why the instance has to exist first, and the
                // Write above emits it again afterwards.
                default:
                    if(((object)(instance)) == (null))
                    {
                        pb.TaskInfo _TaskInfo_loc_267430246_240 = new pb.TaskInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_240, reader);
                        instance = _TaskInfo_loc_267430246_240;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // When the input has no fields and no instance was passed, the loop body never ran. This
        // step then returns an all-default TaskInfo, for example for a zero-length sub-item,
        // instead of null.
        if(((object)(instance)) == (null))
        {
            pb.TaskInfo _TaskInfo_loc_267430246_241 = new pb.TaskInfo();
            global::ProtoBuf.ProtoReader.NoteObject(_TaskInfo_loc_267430246_241, reader);
            instance = _TaskInfo_loc_267430246_241;
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare TaskType as field 1. Unlike the TaskInfo field, MAIN_TYPE is written here too,
    /// so the field is always present.
    /// </summary>
    private static void Write(pb.TaskType value, global::ProtoBuf.ProtoWriter writer)
    {
        // The header is written unconditionally, so even MAIN_TYPE is sent. DAY_TYPE produces 08
        // 02.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch(value)
        {
            case (pb.TaskType.MAIN_TYPE):
                global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.TaskType.MAIN_TYPE)), writer);
                break;
            case (pb.TaskType.DAY_TYPE):
                global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.TaskType.DAY_TYPE)), writer);
                break;
            case (pb.TaskType.ACHIVEMENT_TYPE):
                global::ProtoBuf.ProtoWriter.WriteInt32(((int)(pb.TaskType.ACHIVEMENT_TYPE)), writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// The value argument is not used; the result depends only on the wire integer, with 1, 2 and 3
    /// mapped to MAIN_TYPE, DAY_TYPE and ACHIVEMENT_TYPE.
    /// </summary>
    private static pb.TaskType Read(pb.TaskType value, global::ProtoBuf.ProtoReader reader)
    {
        // result is returned only on the non-throwing paths, so a returned value is always one of
        // the three cased members.
        pb.TaskType result = default(pb.TaskType);
        // No header is read here, so the reader has to be positioned at the value of a field whose
        // header was consumed beforehand.
        int num = reader.ReadInt32();
        switch(num)
        {
            case (1):
                result = (pb.TaskType.MAIN_TYPE);
                break;
            case (2):
                result = (pb.TaskType.DAY_TYPE);
                break;
            case (3):
                result = (pb.TaskType.ACHIVEMENT_TYPE);
                break;
            default:
                reader.ThrowEnumException(typeof(pb.TaskType), num);
                break;
        }
        return result;
    }
    /// <summary>
    /// VipPackBuyReq carries only buyVipLevel, as field 1. A level of 3 becomes 08 03, while 0
    /// produces no bytes apart from any stored extension data.
    /// </summary>
    private static void Write(pb.VipPackBuyReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if((((object)(instance)).GetType()) != (typeof(pb.VipPackBuyReq)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.VipPackBuyReq), ((object)(instance)).GetType());
        }
        global::System.Int32 num = instance.buyVipLevel;
        if(num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Uses the same merge loop as TaskInfo: field 1 sets buyVipLevel, and every other number is
    /// kept as extension data.
    /// </summary>
    private static pb.VipPackBuyReq Read(pb.VipPackBuyReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while((((num = reader.ReadFieldHeader()) > 0)))
        {
            switch(num)
            {
                case 1:
                    if(((object)(instance)) == (null))
                    {
                        pb.VipPackBuyReq _VipPackBuyReq_loc_2010028897_242 = new pb.VipPackBuyReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_VipPackBuyReq_loc_2010028897_242, reader);
                        instance = _VipPackBuyReq_loc_2010028897_242;
                    }
                    // An explicit 0 on the wire still overwrites buyVipLevel, unlike an omitted
                    // field 1.
                    global::System.Int32 _VipPackBuyReq_buyVipLevel_get_243 = reader.ReadInt32();
                    instance.buyVipLevel = _VipPackBuyReq_buyVipLevel_get_243;
                    break;
                default:
                    if(((object)(instance)) == (null))
                    {
                        pb.VipPackBuyReq _VipPackBuyReq_loc_2010028897_244 = new pb.VipPackBuyReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_VipPackBuyReq_loc_2010028897_244, reader);
                        instance = _VipPackBuyReq_loc_2010028897_244;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty input with no instance passed still gives a new VipPackBuyReq whose buyVipLevel
        // is 0.
        if(((object)(instance)) == (null))
        {
            pb.VipPackBuyReq _VipPackBuyReq_loc_2010028897_245 = new pb.VipPackBuyReq();
            global::ProtoBuf.ProtoReader.NoteObject(_VipPackBuyReq_loc_2010028897_245, reader);
            instance = _VipPackBuyReq_loc_2010028897_245;
        }
        return instance;
    }
    /// <summary>
    /// Writes isSuccess on field 1, uID on field 2 and producID on field 7, with nothing in
    /// between. isSuccess appears only when true, and both Int64 fields are left out when they are
    /// 0.
    /// </summary>
    private static void Write(pb.WarShipBuildCancelRep instance, global::ProtoBuf.ProtoWriter writer)
    {
        if((((object)(instance)).GetType()) != (typeof(pb.WarShipBuildCancelRep)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.WarShipBuildCancelRep), ((object)(instance)).GetType());
        }
        global::System.Boolean flag = instance.isSuccess;
        if(flag != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        global::System.Int64 num = instance.uID;
        if(num != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        }
        // producID goes out as field 7 with the tag (7 << 3) | 0 = 0x38, so a producID of 1 is
        // written as 38 01.
        global::System.Int64 num2 = instance.producID;
        if(num2 != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// The reader recognises fields 1, 2 and 7 only. Numbers 3 to 6, or any others, are routed to
    /// extension data.
    /// </summary>
    private static pb.WarShipBuildCancelRep Read(pb.WarShipBuildCancelRep instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while((((num = reader.ReadFieldHeader()) > 0)))
        {
            switch(num)
            {
                case 1:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelRep _WarShipBuildCancelRep_loc_123492753_246 = new pb.WarShipBuildCancelRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelRep_loc_123492753_246, reader);
                        instance = _WarShipBuildCancelRep_loc_123492753_246;
                    }
                    // ReadBoolean is assigned directly, so an explicit false overwrites isSuccess
                    // in a merged instance.
                    global::System.Boolean _WarShipBuildCancelRep_isSuccess_get_247 = reader.ReadBoolean();
                    instance.isSuccess = _WarShipBuildCancelRep_isSuccess_get_247;
                    break;
                case 2:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelRep _WarShipBuildCancelRep_loc_123492753_248 = new pb.WarShipBuildCancelRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelRep_loc_123492753_248, reader);
                        instance = _WarShipBuildCancelRep_loc_123492753_248;
                    }
                    global::System.Int64 _WarShipBuildCancelRep_uID_get_249 = reader.ReadInt64();
                    instance.uID = _WarShipBuildCancelRep_uID_get_249;
                    break;
                case 7:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelRep _WarShipBuildCancelRep_loc_123492753_250 = new pb.WarShipBuildCancelRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelRep_loc_123492753_250, reader);
                        instance = _WarShipBuildCancelRep_loc_123492753_250;
                    }
                    global::System.Int64 _WarShipBuildCancelRep_producID_get_251 = reader.ReadInt64();
                    instance.producID = _WarShipBuildCancelRep_producID_get_251;
                    break;
                // Fields such as 3 to 6, which this type does not declare, end up here and are
                // kept for the next Write.
                default:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelRep _WarShipBuildCancelRep_loc_123492753_252 = new pb.WarShipBuildCancelRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelRep_loc_123492753_252, reader);
                        instance = _WarShipBuildCancelRep_loc_123492753_252;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // A reply with no fields at all still yields an instance in which isSuccess is false and
        // both IDs are 0.
        if(((object)(instance)) == (null))
        {
            pb.WarShipBuildCancelRep _WarShipBuildCancelRep_loc_123492753_253 = new pb.WarShipBuildCancelRep();
            global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelRep_loc_123492753_253, reader);
            instance = _WarShipBuildCancelRep_loc_123492753_253;
        }
        return instance;
    }
    /// <summary>
    /// Writes uID as an Int64 on field 1 and buildID as an Int32 on field 2. A uID of 9 with a
    /// buildID of 4 becomes 08 09 10 04.
    /// </summary>
    private static void Write(pb.WarShipBuildCancelReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if((((object)(instance)).GetType()) != (typeof(pb.WarShipBuildCancelReq)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.WarShipBuildCancelReq), ((object)(instance)).GetType());
        }
        global::System.Int64 num = instance.uID;
        if(num != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        }
        global::System.Int32 num2 = instance.buildID;
        if(num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fields 1 and 2 set uID and buildID, and every other number is kept as extension data.
    /// </summary>
    private static pb.WarShipBuildCancelReq Read(pb.WarShipBuildCancelReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while((((num = reader.ReadFieldHeader()) > 0)))
        {
            switch(num)
            {
                case 1:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelReq _WarShipBuildCancelReq_loc_867602145_254 = new pb.WarShipBuildCancelReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelReq_loc_867602145_254, reader);
                        instance = _WarShipBuildCancelReq_loc_867602145_254;
                    }
                    global::System.Int64 _WarShipBuildCancelReq_uID_get_255 = reader.ReadInt64();
                    instance.uID = _WarShipBuildCancelReq_uID_get_255;
                    break;
                case 2:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelReq _WarShipBuildCancelReq_loc_867602145_256 = new pb.WarShipBuildCancelReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelReq_loc_867602145_256, reader);
                        instance = _WarShipBuildCancelReq_loc_867602145_256;
                    }
                    // buildID is read with ReadInt32, matching the WriteInt32 on the sending side.
                    global::System.Int32 _WarShipBuildCancelReq_buildID_get_257 = reader.ReadInt32();
                    instance.buildID = _WarShipBuildCancelReq_buildID_get_257;
                    break;
                default:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildCancelReq _WarShipBuildCancelReq_loc_867602145_258 = new pb.WarShipBuildCancelReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelReq_loc_867602145_258, reader);
                        instance = _WarShipBuildCancelReq_loc_867602145_258;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // With no fields in the input and no instance passed, the result is a new object with uID
        // and buildID both 0.
        if(((object)(instance)) == (null))
        {
            pb.WarShipBuildCancelReq _WarShipBuildCancelReq_loc_867602145_259 = new pb.WarShipBuildCancelReq();
            global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildCancelReq_loc_867602145_259, reader);
            instance = _WarShipBuildCancelReq_loc_867602145_259;
        }
        return instance;
    }
    /// <summary>
    /// Places isSuccess, ID, uID and producID on fields 1 to 4. This numbering differs from
    /// WarShipBuildCancelRep, where uID is field 2 and producID is field 7, so bytes written for
    /// one of these replies do not decode correctly as the other.
    /// </summary>
    private static void Write(pb.WarShipBuildFinishRep instance, global::ProtoBuf.ProtoWriter writer)
    {
        if((((object)(instance)).GetType()) != (typeof(pb.WarShipBuildFinishRep)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.WarShipBuildFinishRep), ((object)(instance)).GetType());
        }
        global::System.Boolean flag = instance.isSuccess;
        if(flag != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        global::System.Int32 num = instance.ID;
        if(num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        global::System.Int64 num2 = instance.uID;
        if(num2 != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
        }
        global::System.Int64 num3 = instance.producID;
        if(num3 != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// The Read accepts fields 1 to 4 in any order, with the last occurrence winning, and merges
    /// them into a passed instance.
    /// </summary>
    private static pb.WarShipBuildFinishRep Read(pb.WarShipBuildFinishRep instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while((((num = reader.ReadFieldHeader()) > 0)))
        {
            switch(num)
            {
                case 1:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishRep _WarShipBuildFinishRep_loc_1492189065_260 = new pb.WarShipBuildFinishRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishRep_loc_1492189065_260, reader);
                        instance = _WarShipBuildFinishRep_loc_1492189065_260;
                    }
                    global::System.Boolean _WarShipBuildFinishRep_isSuccess_get_261 = reader.ReadBoolean();
                    instance.isSuccess = _WarShipBuildFinishRep_isSuccess_get_261;
                    break;
                case 2:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishRep _WarShipBuildFinishRep_loc_1492189065_262 = new pb.WarShipBuildFinishRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishRep_loc_1492189065_262, reader);
                        instance = _WarShipBuildFinishRep_loc_1492189065_262;
                    }
                    // ID on field 2 is an Int32, while uID on field 3 and producID on field 4 are
                    // Int64. Each is read with the matching width.
                    global::System.Int32 _WarShipBuildFinishRep_ID_get_263 = reader.ReadInt32();
                    instance.ID = _WarShipBuildFinishRep_ID_get_263;
                    break;
                case 3:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishRep _WarShipBuildFinishRep_loc_1492189065_264 = new pb.WarShipBuildFinishRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishRep_loc_1492189065_264, reader);
                        instance = _WarShipBuildFinishRep_loc_1492189065_264;
                    }
                    global::System.Int64 _WarShipBuildFinishRep_uID_get_265 = reader.ReadInt64();
                    instance.uID = _WarShipBuildFinishRep_uID_get_265;
                    break;
                case 4:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishRep _WarShipBuildFinishRep_loc_1492189065_266 = new pb.WarShipBuildFinishRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishRep_loc_1492189065_266, reader);
                        instance = _WarShipBuildFinishRep_loc_1492189065_266;
                    }
                    global::System.Int64 _WarShipBuildFinishRep_producID_get_267 = reader.ReadInt64();
                    instance.producID = _WarShipBuildFinishRep_producID_get_267;
                    break;
                default:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishRep _WarShipBuildFinishRep_loc_1492189065_268 = new pb.WarShipBuildFinishRep();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishRep_loc_1492189065_268, reader);
                        instance = _WarShipBuildFinishRep_loc_1492189065_268;
                    }
                    // Unknown numbers, such as 7, are preserved here rather than being mapped to
                    // producID as they would be in the cancel reply.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message yields a new WarShipBuildFinishRep with isSuccess false and all IDs 0.
        if(((object)(instance)) == (null))
        {
            pb.WarShipBuildFinishRep _WarShipBuildFinishRep_loc_1492189065_269 = new pb.WarShipBuildFinishRep();
            global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishRep_loc_1492189065_269, reader);
            instance = _WarShipBuildFinishRep_loc_1492189065_269;
        }
        return instance;
    }
    /// <summary>
    /// Writes uID on field 1 as an Int64, ID on field 2 and buildID on field 3 as Int32 values,
    /// each omitted when it is 0.
    /// </summary>
    private static void Write(pb.WarShipBuildFinishReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if((((object)(instance)).GetType()) != (typeof(pb.WarShipBuildFinishReq)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.WarShipBuildFinishReq), ((object)(instance)).GetType());
        }
        global::System.Int64 num = instance.uID;
        if(num != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        }
        global::System.Int32 num2 = instance.ID;
        if(num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        global::System.Int32 num3 = instance.buildID;
        if(num3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fields 1 to 3 map to uID, ID and buildID, and everything else is kept as extension data.
    /// </summary>
    private static pb.WarShipBuildFinishReq Read(pb.WarShipBuildFinishReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while((((num = reader.ReadFieldHeader()) > 0)))
        {
            switch(num)
            {
                case 1:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishReq _WarShipBuildFinishReq_loc_2067024393_270 = new pb.WarShipBuildFinishReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishReq_loc_2067024393_270, reader);
                        instance = _WarShipBuildFinishReq_loc_2067024393_270;
                    }
                    global::System.Int64 _WarShipBuildFinishReq_uID_get_271 = reader.ReadInt64();
                    instance.uID = _WarShipBuildFinishReq_uID_get_271;
                    break;
                case 2:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishReq _WarShipBuildFinishReq_loc_2067024393_272 = new pb.WarShipBuildFinishReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishReq_loc_2067024393_272, reader);
                        instance = _WarShipBuildFinishReq_loc_2067024393_272;
                    }
                    // ID and buildID are assigned unconditionally, so an explicit 0 replaces an
                    // existing value while a missing field keeps it.
                    global::System.Int32 _WarShipBuildFinishReq_ID_get_273 = reader.ReadInt32();
                    instance.ID = _WarShipBuildFinishReq_ID_get_273;
                    break;
                case 3:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishReq _WarShipBuildFinishReq_loc_2067024393_274 = new pb.WarShipBuildFinishReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishReq_loc_2067024393_274, reader);
                        instance = _WarShipBuildFinishReq_loc_2067024393_274;
                    }
                    global::System.Int32 _WarShipBuildFinishReq_buildID_get_275 = reader.ReadInt32();
                    instance.buildID = _WarShipBuildFinishReq_buildID_get_275;
                    break;
                default:
                    if(((object)(instance)) == (null))
                    {
                        pb.WarShipBuildFinishReq _WarShipBuildFinishReq_loc_2067024393_276 = new pb.WarShipBuildFinishReq();
                        global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishReq_loc_2067024393_276, reader);
                        instance = _WarShipBuildFinishReq_loc_2067024393_276;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An input with no fields still produces a non-null WarShipBuildFinishReq holding all
        // defaults.
        if(((object)(instance)) == (null))
        {
            pb.WarShipBuildFinishReq _WarShipBuildFinishReq_loc_2067024393_277 = new pb.WarShipBuildFinishReq();
            global::ProtoBuf.ProtoReader.NoteObject(_WarShipBuildFinishReq_loc_2067024393_277, reader);
            instance = _WarShipBuildFinishReq_loc_2067024393_277;
        }
        return instance;
    }
    /// <summary>
    /// Writes seven fields numbered 1 to 7, each omitted at its default. For example, a count of 2
    /// and a leftTime of 30 add the bytes 20 02 28 1E, since (4 &lt;&lt; 3) = 0x20, (5 &lt;&lt; 3)
    /// = 0x28 and 30 = 0x1E.
    /// </summary>
    private static void Write(pb.WarShipBuildRep instance, global::ProtoBuf.ProtoWriter writer)
    {
        if((((object)(instance)).GetType()) != (typeof(pb.WarShipBuildRep)))
        {
            ProtoModelSerializer.ThrowUnexpectedSubtype(typeof(pb.WarShipBuildRep), ((object)(instance)).GetType());
        }
        global::System.Boolean flag = instance.isSuccess;
        if(flag != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        global::System.Int32 num = instance.ID;
        if(num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        global::System.Int64 num2 = instance.uID;
        if(num2 != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
        }
        global::System.Int32 num3 = instance.count;
        if(num3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        // leftTime and totalTime are independent int32 varints. Nothing here checks that one is no
        // larger than the other, and a zero in either is simply not sent.
        global::System.Int32 num4 = instance.leftTime;
        if(num4 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        }
        global::System.Int32 num5 = instance.totalTime;
        if(num5 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        }
        // producID shares field number 7 with WarShipBuildCancelRep, where it is also written as
        // an Int64.
        global::System.Int64 num6 = instance.producID;
        if(num6 != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num6, writer);
        }
        // Unknown fields stored on this reply are appended after field 7, in the same way as for
        // the other messages.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
