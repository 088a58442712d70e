public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel {
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Serializes one DescriptorProto body in ascending field order 1 through 7, recursing into the
    /// matching Write overload for each nested message. The caller must already have written this
    /// message's own header and opened its sub-item, as the loops below do for children. For
    /// example, a message named "Foo" with two fields produces a field-1 string "Foo", then two
    /// separate field-2 length-delimited entries, one per element.
    /// </summary>
    private static void Write(google.protobuf.DescriptorProto obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact DescriptorProto type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype be called with the expected and actual types. Because GetType is
        // called on obj, a null obj fails here with a NullReferenceException, so callers must pass
        // a non-null instance.
        if (((object)obj).GetType() != typeof(google.protobuf.DescriptorProto)) ThrowUnexpectedSubtype(typeof(google.protobuf.DescriptorProto), ((object)obj).GetType());
        string name = obj.name;
        // Both null and the empty string are left out of the output. Reading the result back never
        // sets name from this field, so the property keeps whatever value a fresh instance has.
        if ((name != null) && (name != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        System.Collections.Generic.List<google.protobuf.FieldDescriptorProto> fields = obj.field;
        if ((fields != null)) {
            foreach (google.protobuf.FieldDescriptorProto fieldProto in fields) {
                // Nested messages use WireType.String, the length-delimited wire type. Each list
                // element gets its own header, so a list of three fields emits field 2 three
                // times. A null list and an empty list both emit nothing.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the child so the writer can record its byte
                // length. Each token must be ended before the next sibling header is written, or
                // the length prefixes come out wrong.
                ProtoBuf.SubItemToken fieldToken = ProtoBuf.ProtoWriter.StartSubItem(fieldProto, writer);
                ProtoModelSerializer.Write(fieldProto, writer);
                ProtoBuf.ProtoWriter.EndSubItem(fieldToken, writer);
            }
        }
        // Nested message types recurse into this same overload, so the depth of the output follows
        // the depth of nesting in the object graph.
        System.Collections.Generic.List<google.protobuf.DescriptorProto> nestedTypes = obj.nested_type;
        if ((nestedTypes != null)) {
            foreach (google.protobuf.DescriptorProto nestedType in nestedTypes) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken nestedToken = ProtoBuf.ProtoWriter.StartSubItem(nestedType, writer);
                ProtoModelSerializer.Write(nestedType, writer);
                ProtoBuf.ProtoWriter.EndSubItem(nestedToken, writer);
            }
        }
        // Enum definitions go through the EnumDescriptorProto overload below, which in turn writes
        // their values and options.
        System.Collections.Generic.List<google.protobuf.EnumDescriptorProto> enumTypes = obj.enum_type;
        if ((enumTypes != null)) {
            foreach (google.protobuf.EnumDescriptorProto enumType in enumTypes) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken enumToken = ProtoBuf.ProtoWriter.StartSubItem(enumType, writer);
                ProtoModelSerializer.Write(enumType, writer);
                ProtoBuf.ProtoWriter.EndSubItem(enumToken, writer);
            }
        }
        // Each range's start and end are written by the ExtensionRange overload inside its own
        // field-5 sub-item.
        System.Collections.Generic.List<google.protobuf.DescriptorProto.ExtensionRange> ranges = obj.extension_range;
        if ((ranges != null)) {
            foreach (google.protobuf.DescriptorProto.ExtensionRange range in ranges) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken rangeToken = ProtoBuf.ProtoWriter.StartSubItem(range, writer);
                ProtoModelSerializer.Write(range, writer);
                ProtoBuf.ProtoWriter.EndSubItem(rangeToken, writer);
            }
        }
        // Extension declarations share the FieldDescriptorProto element type with field 2 but go
        // under field 6. Only the field number keeps the two lists apart on the wire.
        System.Collections.Generic.List<google.protobuf.FieldDescriptorProto> extensions = obj.extension;
        if ((extensions != null)) {
            foreach (google.protobuf.FieldDescriptorProto extension in extensions) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken extensionToken = ProtoBuf.ProtoWriter.StartSubItem(extension, writer);
                ProtoModelSerializer.Write(extension, writer);
                ProtoBuf.ProtoWriter.EndSubItem(extensionToken, writer);
            }
        }
        // Options is a single optional message. It is written once when present and omitted
        // entirely when null, rather than written as an empty sub-item.
        google.protobuf.MessageOptions options = obj.options;
        if ((options != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken optionsToken = ProtoBuf.ProtoWriter.StartSubItem(options, writer);
            ProtoModelSerializer.Write(options, writer);
            ProtoBuf.ProtoWriter.EndSubItem(optionsToken, writer);
        }
        // Written last, after all known fields, this re-emits any unrecognised fields that the
        // Read overload stored through reader.AppendExtensionData. That lets unknown data survive
        // a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a DescriptorProto until ReadFieldHeader returns zero or less, which marks the
    /// end of the enclosing sub-item or stream. A non-null obj is merged into. A null obj is
    /// replaced by an instance created on the first field, or after the loop if there are none, so
    /// the method never returns null.
    /// </summary>
    private static google.protobuf.DescriptorProto Read(google.protobuf.DescriptorProto obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // The default branch comes first in source, but C# matches explicit cases regardless
            // of order. Any field number other than 1 to 7 lands in default.
            switch (fieldNumber) {
                default:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        // The new instance is handed to the reader the moment it exists, before
                        // any of its contents are read. Every branch repeats this create-and-note
                        // step, so it happens exactly once, on whichever field arrives first.
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Unknown fields are kept on the object rather than skipped, which is what
                    // lets the Write overload's AppendExtensionData put them back out.
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string name = reader.ReadString();
                    // A null string leaves the existing name untouched. If field 1 occurs more
                    // than once, the last non-null value wins.
                    if ((name != null)) {
                        obj.name = name;
                    }
                    break;
                case 2:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.FieldDescriptorProto> fields = obj.field;
                    if ((fields == null)) {
                        fields = new System.Collections.Generic.List<google.protobuf.FieldDescriptorProto>();
                    }
                    // The current field number is captured so the loop below can keep consuming
                    // elements while the very next header carries the same number. With three
                    // consecutive field-2 entries, the first header is read by the outer loop and
                    // the other two by TryReadFieldHeader, all in one pass.
                    int fieldsNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.FieldDescriptorProto> fieldsTarget = fields;
                        // StartSubItem limits the reader to the element's bytes so the recursive
                        // Read stops at its end. EndSubItem must be called with the matching token
                        // before the next header is read.
                        ProtoBuf.SubItemToken fieldToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the recursive Read build a fresh element for every
                        // entry instead of merging entries together.
                        google.protobuf.FieldDescriptorProto fieldItem = ProtoModelSerializer.Read((google.protobuf.FieldDescriptorProto)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(fieldToken, reader);
                        fieldsTarget.Add(fieldItem);
                    }while (reader.TryReadFieldHeader(fieldsNumber));
                    break;
                case 3:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.DescriptorProto> nestedTypes = obj.nested_type;
                    if ((nestedTypes == null)) {
                        nestedTypes = new System.Collections.Generic.List<google.protobuf.DescriptorProto>();
                    }
                    int nestedNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.DescriptorProto> nestedTarget = nestedTypes;
                        ProtoBuf.SubItemToken nestedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Nested types recurse into this same method, so call depth grows with the
                        // nesting depth of the descriptor being read.
                        google.protobuf.DescriptorProto nestedItem = ProtoModelSerializer.Read((google.protobuf.DescriptorProto)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(nestedToken, reader);
                        nestedTarget.Add(nestedItem);
                    }while (reader.TryReadFieldHeader(nestedNumber));
                    break;
                case 4:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.EnumDescriptorProto> enumTypes = obj.enum_type;
                    if ((enumTypes == null)) {
                        enumTypes = new System.Collections.Generic.List<google.protobuf.EnumDescriptorProto>();
                    }
                    int enumNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.EnumDescriptorProto> enumTarget = enumTypes;
                        ProtoBuf.SubItemToken enumToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Enum definitions are decoded by the EnumDescriptorProto reader, one
                        // fresh instance per field-4 entry.
                        google.protobuf.EnumDescriptorProto enumItem = ProtoModelSerializer.Read((google.protobuf.EnumDescriptorProto)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(enumToken, reader);
                        enumTarget.Add(enumItem);
                    }while (reader.TryReadFieldHeader(enumNumber));
                    break;
                case 5:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.DescriptorProto.ExtensionRange> ranges = obj.extension_range;
                    if ((ranges == null)) {
                        ranges = new System.Collections.Generic.List<google.protobuf.DescriptorProto.ExtensionRange>();
                    }
                    int rangeNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.DescriptorProto.ExtensionRange> rangeTarget = ranges;
                        ProtoBuf.SubItemToken rangeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each range is read through the ExtensionRange overload, which assigns
                        // start and end only when their fields are present.
                        google.protobuf.DescriptorProto.ExtensionRange rangeItem = ProtoModelSerializer.Read((google.protobuf.DescriptorProto.ExtensionRange)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(rangeToken, reader);
                        rangeTarget.Add(rangeItem);
                    }while (reader.TryReadFieldHeader(rangeNumber));
                    break;
                case 6:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.FieldDescriptorProto> extensions = obj.extension;
                    if ((extensions == null)) {
                        extensions = new System.Collections.Generic.List<google.protobuf.FieldDescriptorProto>();
                    }
                    int extensionNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.FieldDescriptorProto> extensionTarget = extensions;
                        ProtoBuf.SubItemToken extensionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Extensions reuse the FieldDescriptorProto reader and differ from field 2
                        // only by the field number that led here.
                        google.protobuf.FieldDescriptorProto extensionItem = ProtoModelSerializer.Read((google.protobuf.FieldDescriptorProto)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(extensionToken, reader);
                        extensionTarget.Add(extensionItem);
                    }while (reader.TryReadFieldHeader(extensionNumber));
                    break;
                case 7:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The existing options object is passed in so that a second occurrence of
                    // field 7 merges into the first instead of replacing it. This matches
                    // protobuf's merge rule for a singular message field seen more than once.
                    google.protobuf.MessageOptions currentOptions = obj.options;
                    ProtoBuf.SubItemToken optionsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    google.protobuf.MessageOptions readOptions = ProtoModelSerializer.Read(currentOptions, reader);
                    google.protobuf.MessageOptions options = readOptions;
                    ProtoBuf.ProtoReader.EndSubItem(optionsToken, reader);
                    if ((options != null)) {
                        obj.options = options;
                    }
                    break;
            }
        }
        // Reached when the input had no fields at all, such as an empty sub-item. A default
        // instance is still created and noted, so callers always get an object back.
        if ((obj == null)) {
            obj = new google.protobuf.DescriptorProto();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes an extension range as two optional varint fields, start under 1 and end under 2,
    /// followed by any preserved unknown fields.
    /// </summary>
    private static void Write(google.protobuf.DescriptorProto.ExtensionRange obj, ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(google.protobuf.DescriptorProto.ExtensionRange)) ThrowUnexpectedSubtype(typeof(google.protobuf.DescriptorProto.ExtensionRange), ((object)obj).GetType());
        int start = obj.start;
        // Zero is treated as the default and not written, so a range with start 0 and end 10 emits
        // only field 2. On reading back, the absent start stays at whatever a new instance holds.
        if ((start != 0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(start, writer);
        }
        int end = obj.end;
        if ((end != 0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(end, writer);
        }
        // Any unknown fields kept from an earlier read of this range are appended after start and
        // end.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads start and end into an existing or newly created ExtensionRange. Unlike the string
    /// fields, the ints are assigned directly, including an explicit zero, and a repeated field
    /// number overwrites the earlier value.
    /// </summary>
    private static google.protobuf.DescriptorProto.ExtensionRange Read(google.protobuf.DescriptorProto.ExtensionRange obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto.ExtensionRange();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto.ExtensionRange();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // ReadInt32 decodes the varint that the Write overload produced with
                    // WireType.Variant.
                    int start = reader.ReadInt32();
                    obj.start = start;
                    break;
                case 2:
                    if ((obj == null)) {
                        obj = new google.protobuf.DescriptorProto.ExtensionRange();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int end = reader.ReadInt32();
                    obj.end = end;
                    break;
            }
        }
        // An empty range sub-item still yields an instance, so the list in the DescriptorProto
        // reader never receives null from here.
        if ((obj == null)) {
            obj = new google.protobuf.DescriptorProto.ExtensionRange();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes an enum definition: its name under field 1, each value as its own length-delimited
    /// field-2 entry, the optional options under field 3, then preserved unknown fields.
    /// </summary>
    private static void Write(google.protobuf.EnumDescriptorProto obj, ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(google.protobuf.EnumDescriptorProto)) ThrowUnexpectedSubtype(typeof(google.protobuf.EnumDescriptorProto), ((object)obj).GetType());
        string name = obj.name;
        // Same omission rule as the message name: null and "" both produce no field 1.
        if ((name != null) && (name != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        System.Collections.Generic.List<google.protobuf.EnumValueDescriptorProto> values = obj.value;
        if ((values != null)) {
            foreach (google.protobuf.EnumValueDescriptorProto value in values) {
                // Values are written in list order, one header and sub-item per value, so an enum
                // with three values emits field 2 three times in a row.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken valueToken = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                ProtoModelSerializer.Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(valueToken, writer);
            }
        }
        google.protobuf.EnumOptions options = obj.options;
        if ((options != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken optionsToken = ProtoBuf.ProtoWriter.StartSubItem(options, writer);
            ProtoModelSerializer.Write(options, writer);
            ProtoBuf.ProtoWriter.EndSubItem(optionsToken, writer);
        }
        // Unknown fields stored on this enum are emitted after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the enum Write: name, repeated values and merged options, with unknown numbers kept
    /// as extension data. Like the other Read overloads, it returns a non-null instance even for
    /// empty input.
    /// </summary>
    private static google.protobuf.EnumDescriptorProto Read(google.protobuf.EnumDescriptorProto obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string name = reader.ReadString();
                    if ((name != null)) {
                        obj.name = name;
                    }
                    break;
                case 2:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.EnumValueDescriptorProto> values = obj.value;
                    if ((values == null)) {
                        values = new System.Collections.Generic.List<google.protobuf.EnumValueDescriptorProto>();
                    }
                    // Consecutive value entries are consumed in one do/while pass. An enum with
                    // values A, B and C written by the Write overload arrives as three
                    // back-to-back field-2 entries and is taken in a single pass.
                    int valuesNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.EnumValueDescriptorProto> valuesTarget = values;
                        ProtoBuf.SubItemToken valueToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        google.protobuf.EnumValueDescriptorProto valueItem = ProtoModelSerializer.Read((google.protobuf.EnumValueDescriptorProto)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(valueToken, reader);
                        valuesTarget.Add(valueItem);
                    }while (reader.TryReadFieldHeader(valuesNumber));
                    break;
                case 3:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    google.protobuf.EnumOptions currentOptions = obj.options;
                    ProtoBuf.SubItemToken optionsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current EnumOptions is passed in so repeated field-3 occurrences merge.
                    // The EnumOptions reader below creates an instance whenever it is given null,
                    // so the result is never null and the assignment always runs.
                    google.protobuf.EnumOptions readOptions = ProtoModelSerializer.Read(currentOptions, reader);
                    google.protobuf.EnumOptions options = readOptions;
                    ProtoBuf.ProtoReader.EndSubItem(optionsToken, reader);
                    if ((options != null)) {
                        obj.options = options;
                    }
                    break;
            }
        }
        // Guarantees a non-null enum even when its sub-item carried no fields.
        if ((obj == null)) {
            obj = new google.protobuf.EnumDescriptorProto();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes enum options, whose only known field is the repeated uninterpreted_option list under
    /// field 999. Other content goes out only if it is stored as extension data.
    /// </summary>
    private static void Write(google.protobuf.EnumOptions obj, ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(google.protobuf.EnumOptions)) ThrowUnexpectedSubtype(typeof(google.protobuf.EnumOptions), ((object)obj).GetType());
        System.Collections.Generic.List<google.protobuf.UninterpretedOption> uninterpretedOptions = obj.uninterpreted_option;
        if ((uninterpretedOptions != null)) {
            foreach (google.protobuf.UninterpretedOption option in uninterpretedOptions) {
                // 999 is the uninterpreted_option field number from descriptor.proto, and Write
                // and Read must agree on it. Its header value (999 << 3) | 2 = 7994 needs a
                // two-byte varint, while field 1's header of 10 fits in one byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(999, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken optionToken = ProtoBuf.ProtoWriter.StartSubItem(option, writer);
                ProtoModelSerializer.Write(option, writer);
                ProtoBuf.ProtoWriter.EndSubItem(optionToken, writer);
            }
        }
        // Custom option values read as unknown fields are written back here, after the
        // uninterpreted options.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads enum options. Field 999 collects uninterpreted options, and every other number,
    /// including custom option fields, is stored as extension data so it can be written back later.
    /// </summary>
    private static google.protobuf.EnumOptions Read(google.protobuf.EnumOptions obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumOptions();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 999:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumOptions();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.UninterpretedOption> uninterpretedOptions = obj.uninterpreted_option;
                    if ((uninterpretedOptions == null)) {
                        uninterpretedOptions = new System.Collections.Generic.List<google.protobuf.UninterpretedOption>();
                    }
                    // Same consecutive-run logic as the descriptor lists: the number 999 is
                    // captured and reused for TryReadFieldHeader.
                    int optionNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.UninterpretedOption> optionsTarget = uninterpretedOptions;
                        ProtoBuf.SubItemToken optionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each uninterpreted option is decoded by its own overload, called with
                        // null so every entry becomes a distinct instance.
                        google.protobuf.UninterpretedOption optionItem = ProtoModelSerializer.Read((google.protobuf.UninterpretedOption)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(optionToken, reader);
                        optionsTarget.Add(optionItem);
                    }while (reader.TryReadFieldHeader(optionNumber));
                    break;
            }
        }
        // An options sub-item with no fields still yields an EnumOptions instance, which is what
        // makes the options branch in the enum reader always assign.
        if ((obj == null)) {
            obj = new google.protobuf.EnumOptions();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes one enum value: name, numeric value and optional options, in field order 1, 2, 3.
    /// </summary>
    private static void Write(google.protobuf.EnumValueDescriptorProto obj, ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(google.protobuf.EnumValueDescriptorProto)) ThrowUnexpectedSubtype(typeof(google.protobuf.EnumValueDescriptorProto), ((object)obj).GetType());
        string name = obj.name;
        if ((name != null) && (name != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        int number = obj.number;
        // A value whose number is 0 writes no field 2, so for an entry such as UNKNOWN = 0 only
        // the name appears. Reading it back leaves number at the value a new instance holds.
        if ((number != 0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
        }
        google.protobuf.EnumValueOptions options = obj.options;
        if ((options != null)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken optionsToken = ProtoBuf.ProtoWriter.StartSubItem(options, writer);
            ProtoModelSerializer.Write(options, writer);
            ProtoBuf.ProtoWriter.EndSubItem(optionsToken, writer);
        }
        // Unknown fields captured when this value was read are appended after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads one enum value. name is set only when the read string is non-null, while number is
    /// assigned exactly as read, so a later duplicate of field 2 replaces an earlier one.
    /// </summary>
    private static google.protobuf.EnumValueDescriptorProto Read(google.protobuf.EnumValueDescriptorProto obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumValueDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumValueDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string name = reader.ReadString();
                    if ((name != null)) {
                        obj.name = name;
                    }
                    break;
                case 2:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumValueDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int number = reader.ReadInt32();
                    obj.number = number;
                    break;
                case 3:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumValueDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    google.protobuf.EnumValueOptions currentOptions = obj.options;
                    ProtoBuf.SubItemToken optionsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Options merge into any existing EnumValueOptions. Because that overload
                    // below never returns null, an empty field-3 sub-item still leaves obj.options
                    // set to an empty instance.
                    google.protobuf.EnumValueOptions readOptions = ProtoModelSerializer.Read(currentOptions, reader);
                    google.protobuf.EnumValueOptions options = readOptions;
                    ProtoBuf.ProtoReader.EndSubItem(optionsToken, reader);
                    if ((options != null)) {
                        obj.options = options;
                    }
                    break;
            }
        }
        // Guarantees a non-null result for an empty enum-value message, mirroring the other Read
        // overloads.
        if ((obj == null)) {
            obj = new google.protobuf.EnumValueDescriptorProto();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes enum value options with the same layout as enum options: each uninterpreted option
    /// under field 999, then extension data.
    /// </summary>
    private static void Write(google.protobuf.EnumValueOptions obj, ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(google.protobuf.EnumValueOptions)) ThrowUnexpectedSubtype(typeof(google.protobuf.EnumValueOptions), ((object)obj).GetType());
        System.Collections.Generic.List<google.protobuf.UninterpretedOption> uninterpretedOptions = obj.uninterpreted_option;
        if ((uninterpretedOptions != null)) {
            foreach (google.protobuf.UninterpretedOption option in uninterpretedOptions) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(999, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken optionToken = ProtoBuf.ProtoWriter.StartSubItem(option, writer);
                ProtoModelSerializer.Write(option, writer);
                ProtoBuf.ProtoWriter.EndSubItem(optionToken, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads enum value options. It has the same shape as the EnumOptions reader: 999 collects
    /// uninterpreted options and all other numbers are preserved as extension data.
    /// </summary>
    private static google.protobuf.EnumValueOptions Read(google.protobuf.EnumValueOptions obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                default:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumValueOptions();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 999:
                    if ((obj == null)) {
                        obj = new google.protobuf.EnumValueOptions();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    System.Collections.Generic.List<google.protobuf.UninterpretedOption> uninterpretedOptions = obj.uninterpreted_option;
                    if ((uninterpretedOptions == null)) {
                        uninterpretedOptions = new System.Collections.Generic.List<google.protobuf.UninterpretedOption>();
                    }
                    // With two consecutive uninterpreted options, the first header is read by the
                    // outer loop and TryReadFieldHeader(999) picks up the second before control
                    // returns to the while condition.
                    int optionNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<google.protobuf.UninterpretedOption> optionsTarget = uninterpretedOptions;
                        ProtoBuf.SubItemToken optionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        google.protobuf.UninterpretedOption optionItem = ProtoModelSerializer.Read((google.protobuf.UninterpretedOption)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(optionToken, reader);
                        optionsTarget.Add(optionItem);
                    }while (reader.TryReadFieldHeader(optionNumber));
                    break;
            }
        }
        // An empty sub-item produces an empty instance rather than null, which the enum value
        // reader relies on when it assigns options.
        if ((obj == null)) {
            obj = new google.protobuf.EnumValueOptions();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
