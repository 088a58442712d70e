/*
 * Encodes and decodes FieldDescriptorProto and its nested FieldOptions message in protobuf wire
 * format through protobuf-net's ProtoWriter and ProtoReader, along with the Label, Type and CType
 * enums. Each message Write emits the fields that differ from a default, in ascending field order,
 * then appends any extension data the instance carries. A field counts as default when it is a
 * null or empty string, zero, false, or one chosen enum member. Each message Read loops over field
 * headers until the current message ends, creates and registers its target object only when
 * needed, and returns a non-null instance even for empty input. Nested messages go through a
 * StartSubItem/EndSubItem pair around a recursive call, so a FieldDescriptorProto's options reach
 * the FieldOptions overloads, whose repeated field 999 in turn reaches the UninterpretedOption
 * overloads.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code


public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Serializes a FieldDescriptorProto's fields 1 to 8 into writer, in ascending field order,
    /// followed by any stored extension data. Only the message body is written: a parent wraps such
    /// a call in its own field header and a StartSubItem/EndSubItem pair, as this method does for
    /// options further down. The instance must not be null, because GetType is called on it first.
    /// </summary>
    private static void Write(global::google.protobuf.FieldDescriptorProto instance, ProtoBuf.ProtoWriter writer)
    {
        // Exact type check: a derived instance is rejected through ThrowUnexpectedSubtype rather
        // than written as the base type, so state that only a subclass holds is never silently
        // dropped.
        if(instance.GetType() != typeof(global::google.protobuf.FieldDescriptorProto))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.FieldDescriptorProto), instance.GetType());
        var typed_name = instance.name;
        // Null and empty strings are both omitted, so after a round trip a reader cannot tell them
        // apart; the field simply keeps whatever value the target object already held. Field 1
        // with wire type String produces the key byte (1 << 3) | 2 = 10, followed by the length
        // and the string bytes.
        if(typed_name != null)
        {
            if(typed_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(typed_name, writer);
            }
        }
        var typed_extendee = instance.extendee;
        // Same null-or-empty rule as name, under field 2, whose key byte is (2 << 3) | 2 = 18.
        if(typed_extendee != null)
        {
            if(typed_extendee != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(typed_extendee, writer);
            }
        }
        var typed_number = instance.number;
        // Zero is treated as unset and is not written. Field 3 is a varint, so a number of 5
        // becomes the key byte (3 << 3) | 0 = 24 followed by the byte 5.
        if(typed_number != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(typed_number, writer);
        }
        var typed_label = instance.label;
        // LABEL_OPTIONAL is the value treated as default here and is never emitted; any other
        // label writes key byte 32 and then the enum's integer value. The header is written before
        // the switch, so an undeclared enum value throws after the header is already in the
        // output.
        if(typed_label != global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            // The switch limits output to declared members; a value cast from an arbitrary integer
            // reaches the default branch and ThrowEnumException.
            switch(typed_label)
            {
                case global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED)), writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, typed_label);
                    break;
            }
        }
        var typed_type = instance.type;
        // For field 5 the omitted default is TYPE_DOUBLE, so a descriptor whose type is
        // TYPE_DOUBLE produces no bytes here, and reading the result back leaves type untouched on
        // the target.
        if(typed_type != global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            // Each declared member is written as its own integer value. Read maps wire values 1 to
            // 18 back, so a round trip relies on the enum's integer values matching those numbers
            // in the same order.
            switch(typed_type)
            {
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32)), writer);
                    break;
                case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64)), writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, typed_type);
                    break;
            }
        }
        var typed_type_name = instance.type_name;
        // type_name is field 6, with key byte 50, and follows the same null-or-empty rule.
        if(typed_type_name != null)
        {
            if(typed_type_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(typed_type_name, writer);
            }
        }
        var typed_default_value = instance.default_value;
        // default_value is field 7, with key byte 58; it always travels as a string and is omitted
        // when null or empty.
        if(typed_default_value != null)
        {
            if(typed_default_value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(typed_default_value, writer);
            }
        }
        var typed_options = instance.options;
        // A non-null options object is always written, even one with no fields set; in that case
        // the output is key byte 66 followed by a zero length.
        if(typed_options != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            
            // StartSubItem returns a token that EndSubItem needs in order to close the
            // length-delimited block. The two calls must pair around exactly one nested Write, or
            // the length prefixes of this message and of the messages around it come out wrong.
            var token = ProtoBuf.ProtoWriter.StartSubItem(typed_options, writer);
            // Overload resolution on the static type FieldOptions sends this call to the
            // FieldOptions Write further down.
            Write(typed_options, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
            // Unknown fields captured by an earlier Read are emitted again after the known fields.
            // The cast requires FieldDescriptorProto to implement IExtensible; if it does not, the
            // cast throws InvalidCastException.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, writer);

    }

    /// <summary>
    /// Reads fields into instance, or into a new FieldDescriptorProto when instance is null, until
    /// ReadFieldHeader returns 0 at the end of the current message or sub-item. Passing an existing
    /// object merges: fields present in the input overwrite it, and absent ones keep their values.
    /// The result is never null.
    /// </summary>
    private static global::google.protobuf.FieldDescriptorProto Read(global::google.protobuf.FieldDescriptorProto instance, ProtoBuf.ProtoReader reader)
    {
        // These locals are declared once before the loop because all switch sections share one
        // scope; each case assigns them before use.
        string strng;
        int value;
        int num;
        // Field numbers may arrive in any order and may repeat; a later occurrence of a scalar
        // field overwrites the value from an earlier one.
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    // Creation is deferred until a field arrives and is repeated in every case,
                    // since any field may come first. NoteObject registers the new object with the
                    // reader straight after construction, before any of its fields is set.
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    strng = reader.ReadString();
                    // A null string leaves name unchanged rather than clearing it.
                    if(strng != null)
                        instance.name = strng;
                    break;
                case 2:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    strng = reader.ReadString();
                    if(strng != null)
                        instance.extendee = strng;
                    break;
                case 3:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // number takes whatever int32 is read, including 0 and negative values; no
                    // range check is made here.
                    instance.number = reader.ReadInt32();
                    break;
                case 4:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // Wire values 1, 2 and 3 map to OPTIONAL, REQUIRED and REPEATED. Any other
                    // value, for example 4, makes ThrowEnumException abort the read instead of
                    // storing an unknown label.
                    value = reader.ReadInt32();
                    switch(value)
                    {
                        case 1:
                            instance.label = global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL;
                            break;
                        case 2:
                            instance.label = global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED;
                            break;
                        case 3:
                            instance.label = global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::google.protobuf.FieldDescriptorProto.Label), value);
                            break;
                    }
                    break;
                case 5:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // Wire values 1 to 18 map in order from TYPE_DOUBLE to TYPE_SINT64; for
                    // example, 9 gives TYPE_STRING and 11 gives TYPE_MESSAGE, while 0 or 19 throw.
                    value = reader.ReadInt32();
                    switch(value)
                    {
                        case 1:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE;
                            break;
                        case 2:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT;
                            break;
                        case 3:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64;
                            break;
                        case 4:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64;
                            break;
                        case 5:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32;
                            break;
                        case 6:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64;
                            break;
                        case 7:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32;
                            break;
                        case 8:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL;
                            break;
                        case 9:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING;
                            break;
                        case 10:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP;
                            break;
                        case 11:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE;
                            break;
                        case 12:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES;
                            break;
                        case 13:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32;
                            break;
                        case 14:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM;
                            break;
                        case 15:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32;
                            break;
                        case 16:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64;
                            break;
                        case 17:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32;
                            break;
                        case 18:
                            instance.type = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::google.protobuf.FieldDescriptorProto.Type), value);
                            break;
                    }
                    break;
                case 6:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    strng = reader.ReadString();
                    if(strng != null)
                        instance.type_name = strng;
                    break;
                case 7:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    strng = reader.ReadString();
                    if(strng != null)
                        instance.default_value = strng;
                    break;
                case 8:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // Field 8 is a length-delimited sub-message. StartSubItem limits the reader to
                    // that length, so the nested Read stops at its end, and EndSubItem returns the
                    // reader to the enclosing message.
                    global::google.protobuf.FieldOptions item;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current options object is passed in, so a second field 8 in the same
                    // input merges into the options built from the first instead of replacing
                    // them.
                    item = Read(instance.options, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The FieldOptions Read below never returns null, so this assignment always
                    // happens.
                    if(item != null)
                        instance.options = item;
                    break;
                default:
                    // Unlisted field numbers are stored raw as extension data on the instance, so
                    // the Write overload can emit them again through AppendExtensionData.
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(instance));
                    break;
            }
        }
        // Input with no fields at all, such as a zero-length sub-message, still yields a new,
        // registered FieldDescriptorProto whose members hold their constructor values.
        if(instance == null)
        {
            var tmp = new global::google.protobuf.FieldDescriptorProto();
            ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            instance = tmp;
        }
        return instance;
    }
    /// <summary>
    /// Writes a Label on its own, as a message with a single varint field 1. Unlike the label
    /// branch in the FieldDescriptorProto writer, this one does not skip LABEL_OPTIONAL, so every
    /// declared label produces exactly one field.
    /// </summary>
    private static void Write(global::google.protobuf.FieldDescriptorProto.Label instance, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(instance)
        {
            case global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED)), writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 and maps 1, 2 and 3 to the Label members. It reads no field header, so the
    /// caller must already have consumed one. The result depends only on the value read.
    /// </summary>
    private static global::google.protobuf.FieldDescriptorProto.Label Read(global::google.protobuf.FieldDescriptorProto.Label instance, ProtoBuf.ProtoReader reader)
    {
        global::google.protobuf.FieldDescriptorProto.Label result;
        var value = reader.ReadInt32();
        switch(value)
        {
            case 1:
                result = global::google.protobuf.FieldDescriptorProto.Label.LABEL_OPTIONAL;
                break;
            case 2:
                result = global::google.protobuf.FieldDescriptorProto.Label.LABEL_REQUIRED;
                break;
            case 3:
                result = global::google.protobuf.FieldDescriptorProto.Label.LABEL_REPEATED;
                break;
            default:
                reader.ThrowEnumException(typeof(global::google.protobuf.FieldDescriptorProto.Label), value);
                // This assignment satisfies C#'s definite-assignment rule, because the compiler
                // cannot see that the call above throws.
                result = default(global::google.protobuf.FieldDescriptorProto.Label);
                break;
        }
        return result;
    }
    /// <summary>
    /// Standalone writer for Type: it writes key byte 8 (field 1, varint) and then the enum's
    /// integer value, with no member skipped, TYPE_DOUBLE included.
    /// </summary>
    private static void Write(global::google.protobuf.FieldDescriptorProto.Type instance, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(instance)
        {
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32)), writer);
                break;
            case global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64)), writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                break;
        }
    }

    /// <summary>
    /// Maps one int32 from 1 to 18 onto Type, using the same table as the field 5 case of the
    /// FieldDescriptorProto reader. The caller must already have read the field header.
    /// </summary>
    private static global::google.protobuf.FieldDescriptorProto.Type Read(global::google.protobuf.FieldDescriptorProto.Type instance, ProtoBuf.ProtoReader reader)
    {
        global::google.protobuf.FieldDescriptorProto.Type result;
        var value = reader.ReadInt32();
        switch(value)
        {
            case 1:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_DOUBLE;
                break;
            case 2:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FLOAT;
                break;
            case 3:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT64;
                break;
            case 4:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT64;
                break;
            case 5:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_INT32;
                break;
            case 6:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED64;
                break;
            case 7:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_FIXED32;
                break;
            case 8:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_BOOL;
                break;
            case 9:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_STRING;
                break;
            case 10:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_GROUP;
                break;
            case 11:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_MESSAGE;
                break;
            case 12:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_BYTES;
                break;
            case 13:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_UINT32;
                break;
            case 14:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_ENUM;
                break;
            case 15:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED32;
                break;
            case 16:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SFIXED64;
                break;
            case 17:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT32;
                break;
            case 18:
                result = global::google.protobuf.FieldDescriptorProto.Type.TYPE_SINT64;
                break;
            default:
                reader.ThrowEnumException(typeof(global::google.protobuf.FieldDescriptorProto.Type), value);
                // The default value only satisfies definite assignment after the throwing call.
                result = default(global::google.protobuf.FieldDescriptorProto.Type);
                break;
        }
        return result;
    }

    /// <summary>
    /// Serializes a FieldOptions body: ctype (1), packed (2), deprecated (3), experimental_map_key
    /// (9) and each uninterpreted_option (999), followed by extension data. Like the
    /// FieldDescriptorProto writer, it rejects subclasses and needs a non-null instance.
    /// </summary>
    private static void Write(global::google.protobuf.FieldOptions instance, ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::google.protobuf.FieldOptions))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.FieldOptions), instance.GetType());
        var typed_ctype = instance.ctype;
        // CType.STRING is the omitted default. CORD or STRING_PIECE write key byte 8 and then the
        // enum's integer value, which Read expects to be 1 or 2.
        if(typed_ctype != global::google.protobuf.FieldOptions.CType.STRING)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(typed_ctype)
            {
                case global::google.protobuf.FieldOptions.CType.STRING:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldOptions.CType.STRING)), writer);
                    break;
                case global::google.protobuf.FieldOptions.CType.CORD:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldOptions.CType.CORD)), writer);
                    break;
                case global::google.protobuf.FieldOptions.CType.STRING_PIECE:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldOptions.CType.STRING_PIECE)), writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, typed_ctype);
                    break;
            }
        }
        var typed_packed = instance.packed;
        // Booleans are written only when true, as key byte 16 followed by the value true; false
        // produces no bytes, and Read then leaves the target's existing value in place.
        if(typed_packed)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(typed_packed, writer);
        }
        var typed_deprecated = instance.deprecated;
        // deprecated uses the same true-only rule under field 3, with key byte 24.
        if(typed_deprecated)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(typed_deprecated, writer);
        }
        var typed_experimental_map_key = instance.experimental_map_key;
        // Field 9 follows the null-or-empty string rule, with key byte (9 << 3) | 2 = 74.
        if(typed_experimental_map_key != null)
        {
            if(typed_experimental_map_key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(typed_experimental_map_key, writer);
            }
        }
        var typed_uninterpreted_option = instance.uninterpreted_option;
        // Each list element is written as its own field 999 record, one after another and never
        // packed; a null or empty list writes nothing. 999 does not fit in a one-byte key: (999 <<
        // 3) | 2 = 7994 is encoded as the two varint bytes 0xBA 0x3E.
        if(typed_uninterpreted_option != null)
        {
            var typedArray = typed_uninterpreted_option; 
            // Count is read once before the loop, so the list must not change while it is being
            // written.
            for(int i = 0, c = typedArray.Count; i < c; i++)
            {
                var typed_uninterpreted_option_item = typedArray[i];
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(999, ProtoBuf.WireType.String, writer);
                
                var token = ProtoBuf.ProtoWriter.StartSubItem(typed_uninterpreted_option_item, writer);
                // This call resolves to the UninterpretedOption overload of Write, which writes
                // the element's body inside this sub-item.
                Write(typed_uninterpreted_option_item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            }
        }
            // Extension data from an earlier Read is appended after field 999, under the same
            // IExtensible cast as in the FieldDescriptorProto writer.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, writer);

    }

    /// <summary>
    /// Uses the same merge-into-instance scheme as the FieldDescriptorProto reader, for
    /// FieldOptions fields 1, 2, 3, 9 and 999. Unknown field numbers go to extension data, and the
    /// result is never null.
    /// </summary>
    private static global::google.protobuf.FieldOptions Read(global::google.protobuf.FieldOptions instance, ProtoBuf.ProtoReader reader)
    {
        int value;
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldOptions();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    value = reader.ReadInt32();
                    // Wire values 0, 1 and 2 map to STRING, CORD and STRING_PIECE; unlike Label
                    // and Type, 0 is a valid value here, and anything else throws.
                    switch(value)
                    {
                        case 0:
                            instance.ctype = global::google.protobuf.FieldOptions.CType.STRING;
                            break;
                        case 1:
                            instance.ctype = global::google.protobuf.FieldOptions.CType.CORD;
                            break;
                        case 2:
                            instance.ctype = global::google.protobuf.FieldOptions.CType.STRING_PIECE;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::google.protobuf.FieldOptions.CType), value);
                            break;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldOptions();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // ReadBoolean turns the varint into true or false; a later occurrence of field
                    // 2 overwrites an earlier one.
                    instance.packed = reader.ReadBoolean();
                    break;
                case 3:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldOptions();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    instance.deprecated = reader.ReadBoolean();
                    break;
                case 9:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldOptions();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // strng is declared inside this case because, unlike the FieldDescriptorProto
                    // reader, this method has no shared string local.
                    string strng = reader.ReadString();
                    if(strng != null)
                        instance.experimental_map_key = strng;
                    break;
                case 999:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldOptions();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    // _unintResults starts as the instance's existing list when there is one, so
                    // new elements append after those already present; otherwise a fresh local
                    // list is created.
                    var _unintResults = instance.uninterpreted_option;
                    if (_unintResults == null)
                       _unintResults = new System.Collections.Generic.List<global::google.protobuf.UninterpretedOption>();

                    // sentinel holds the field number just read, 999. Each pass of the do/while
                    // reads one sub-message, and TryReadFieldHeader consumes the next header only
                    // if it carries the same number. A run of adjacent 999 records is therefore
                    // read in one go, and any other field ends the run and goes back to the outer
                    // loop.
                    var sentinel = reader.FieldNumber;
                    do
                    {
                        global::google.protobuf.UninterpretedOption itemObj;
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each record is read with a null target, and the returned object is added
                        // to the list as it is.
                        itemObj = Read((global::google.protobuf.UninterpretedOption)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        _unintResults.Add(itemObj);
                    } while (reader.TryReadFieldHeader(sentinel));
                    break;
                default:
                    if(instance == null)
                    {
                        var tmp = new global::google.protobuf.FieldOptions();
                        ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                        instance = tmp;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(instance));
                    break;
            }
        }
        // Empty input still yields a new, registered FieldOptions, so callers such as the field 8
        // case above always get an object back.
        if(instance == null)
        {
            var tmp = new global::google.protobuf.FieldOptions();
            ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Standalone CType writer: it writes field 1 as a varint, and writes STRING too, unlike the
    /// FieldOptions writer, where STRING is skipped.
    /// </summary>
    private static void Write(global::google.protobuf.FieldOptions.CType instance, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(instance)
        {
            case global::google.protobuf.FieldOptions.CType.STRING:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldOptions.CType.STRING)), writer);
                break;
            case global::google.protobuf.FieldOptions.CType.CORD:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldOptions.CType.CORD)), writer);
                break;
            case global::google.protobuf.FieldOptions.CType.STRING_PIECE:
                ProtoBuf.ProtoWriter.WriteInt32(((int)(global::google.protobuf.FieldOptions.CType.STRING_PIECE)), writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                break;
        }
    }

    /// <summary>
    /// Maps one int32 to CType, with 0 giving STRING, 1 giving CORD and 2 giving STRING_PIECE, and
    /// throws on anything else, such as 3 or -1. No field header is read here.
    /// </summary>
    private static global::google.protobuf.FieldOptions.CType Read(global::google.protobuf.FieldOptions.CType instance, ProtoBuf.ProtoReader reader)
    {
        global::google.protobuf.FieldOptions.CType result;
        var value = reader.ReadInt32();
        switch(value)
        {
            case 0:
                result = global::google.protobuf.FieldOptions.CType.STRING;
                break;
            case 1:
                result = global::google.protobuf.FieldOptions.CType.CORD;
                break;
            case 2:
                result = global::google.protobuf.FieldOptions.CType.STRING_PIECE;
                break;
            default:
                reader.ThrowEnumException(typeof(global::google.protobuf.FieldOptions.CType), value);
                // As in the other enum readers, this value exists only for definite assignment
                // after the throwing call.
                result = default(global::google.protobuf.FieldOptions.CType);
                break;
        }
        return result;
    }
}
#endregion
#pragma warning restore 1591, 0612, 3021
