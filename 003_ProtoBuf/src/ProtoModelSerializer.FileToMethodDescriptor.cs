/*
 * Reads and writes the protobuf descriptor messages for files, file sets, file options, message
 * options and methods, as pairs of static Write and Read overloads on a protobuf-net TypeModel
 * partial class. Each Write checks the exact runtime type and emits a header and value for each
 * member that is not at its default. Nested messages go between StartSubItem and EndSubItem,
 * handled by the overload that matches their static type, and unknown fields preserved on the
 * object are appended last. Each Read loops over field headers and creates its target lazily,
 * registering it with NoteObject. It dispatches on the field number and returns an empty instance
 * when no fields arrive. Because the overloads are chosen by argument type, nested descriptors of
 * these types go back through the same methods.
 */
using scg = global::System.Collections.Generic;

#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes fields in ascending field-number order, 1 through 9, then any extension data. Each
    /// member is guarded so that null references, empty strings and empty lists produce no bytes at
    /// all.
    /// </summary>
    private static void Write(global::google.protobuf.FileDescriptorProto value, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check rejects subclasses, because only the members declared below are
        // written and a derived type's extra state would not reach the stream.
        if (value.GetType() != typeof(global::google.protobuf.FileDescriptorProto))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.FileDescriptorProto), value.GetType());
        var name = value.name;
        // Null and empty strings are both skipped, so a reader cannot tell an empty name from a
        // missing one. For example, name "a.proto" writes header byte 10 (field 1 shifted left 3,
        // OR wire type 2), then varint length 7, then the seven bytes.
        if (name != null && name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        var package = value.package;
        if (package != null && package != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(package, writer);
        }
        var dependency = value.dependency;
        // Each dependency string gets its own field-3 header, so the field is repeated element by
        // element rather than packed. A null list and an empty list both write nothing.
        if (dependency != null)
        {
            foreach (var valueItem in dependency)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(valueItem, writer);
            }
        }
        var message_type = value.message_type;
        if (message_type != null)
        {
            // Every element of message_type is emitted as a separate field-4 occurrence, in list
            // order, each with its own length-delimited body.
            foreach (var subValue in message_type)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed nested message and returns a token that
                // EndSubItem needs to close it. The calls must pair in this nesting order, because
                // the writer closes the innermost open sub-item.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                // Overload resolution on the element's static type picks that type's Write, so
                // recursion stays within the matching serializer.
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Fields 5, 6 and 7 repeat the message_type pattern for enum types, services and
        // extensions: one header and one sub-item per list element.
        var enum_type = value.enum_type;
        if (enum_type != null)
        {
            foreach (var subValue in enum_type)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        var service = value.service;
        if (service != null)
        {
            foreach (var subValue in service)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        var extension = value.extension;
        if (extension != null)
        {
            foreach (var subValue in extension)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        var options = value.options;
        // options is a singular message, so it gets at most one field-8 header and one sub-item,
        // and only when the reference is non-null.
        if (options != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(options, writer);
            Write(options, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        var source_code_info = value.source_code_info;
        if (source_code_info != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(source_code_info, writer);
            Write(source_code_info, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Any unknown fields captured on this object while it was read (see the default case in
        // Read) are written after the known ones, so unrecognized data survives a read-then-write
        // round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges fields from the reader into value, or into a new instance when value is null, and
    /// returns that instance. The loop ends when ReadFieldHeader returns zero or less, which
    /// happens at the end of the current sub-item or stream.
    /// </summary>
    private static global::google.protobuf.FileDescriptorProto Read(global::google.protobuf.FileDescriptorProto value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    // Every case repeats this lazy creation, so the object comes into being only
                    // when the first field arrives, whatever its number.
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        // NoteObject registers the fresh instance with the reader before any of
                        // its nested content is read.
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Field numbers with no case are kept in the object's extension data instead
                    // of being discarded; Write replays them through AppendExtensionData.
                    reader.AppendExtensionData(value);
                    break;
                case 1:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var name = reader.ReadString();
                    // A null string keeps whatever name the object already held, so merging into
                    // an existing instance does not erase it.
                    if (name != null) value.name = name;
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var package = reader.ReadString();
                    if (package != null) value.package = package;
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var dependency = value.dependency;
                    if (dependency == null) dependency = new scg::List<string>();
                    // Declared here but also assigned in cases 4 to 7, because all sections of a
                    // switch share one scope. The first element's header has already been consumed
                    // by ReadFieldHeader. After that, TryReadFieldHeader consumes the next header
                    // only if its number equals this one, so a run of consecutive field-3 items is
                    // read in one pass. A different number ends the loop and goes back to the
                    // outer switch, and interleaved field-3 items later re-enter this case.
                    int field = reader.FieldNumber;
                    do
                    {
                        dependency.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(field));
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var message_type = value.message_type;
                    if (message_type == null) message_type = new scg::List<global::google.protobuf.DescriptorProto>();
                    field = reader.FieldNumber;
                    do
                    {
                        // Each element is its own length-delimited sub-item. StartSubItem bounds
                        // the nested Read to that length, and EndSubItem must receive the same
                        // token to close it.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create a fresh DescriptorProto for
                        // every element instead of merging into an earlier one.
                        message_type.Add(Read((global::google.protobuf.DescriptorProto)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                case 5:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var enum_type = value.enum_type;
                    if (enum_type == null) enum_type = new scg::List<global::google.protobuf.EnumDescriptorProto>();
                    // Cases 5, 6 and 7 follow the same run-of-same-field pattern as case 4, each
                    // for its own element type and field number.
                    field = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        enum_type.Add(Read((global::google.protobuf.EnumDescriptorProto)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                case 6:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var service = value.service;
                    if (service == null) service = new scg::List<global::google.protobuf.ServiceDescriptorProto>();
                    field = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        service.Add(Read((global::google.protobuf.ServiceDescriptorProto)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                case 7:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var extension = value.extension;
                    if (extension == null) extension = new scg::List<global::google.protobuf.FieldDescriptorProto>();
                    field = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        extension.Add(Read((global::google.protobuf.FieldDescriptorProto)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                case 8:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var options = value.options;
                    // Unlike the repeated fields, the existing options object is passed in. A
                    // second field-8 occurrence therefore merges into the first, which is
                    // protobuf's rule for singular embedded messages.
                    var tok1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newOptions = Read(options, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tok1, reader);
                    // The assignment is guarded so that a null result cannot overwrite an options
                    // object that is already present.
                    if (newOptions != null) value.options = newOptions;
                    break;
                case 9:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorProto();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var source_code_info = value.source_code_info;
                    // source_code_info merges the same way as options, with its own token, tok2,
                    // so the two sub-item tokens are never mixed up.
                    var tok2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newsource_code_info = Read(source_code_info, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tok2, reader);
                    if (newsource_code_info != null) value.source_code_info = newsource_code_info;
                    break;
            }
        }
        // When the stream contained no fields and no instance was supplied, a new empty one is
        // still created and registered. Read therefore never returns null, and a zero-length
        // sub-message becomes an empty FileDescriptorProto.
        if (value == null)
        {
            value = new global::google.protobuf.FileDescriptorProto();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// A FileDescriptorSet has only the repeated field 1. Each file is written as its own sub-item
    /// through the FileDescriptorProto overload above.
    /// </summary>
    private static void Write(global::google.protobuf.FileDescriptorSet value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::google.protobuf.FileDescriptorSet))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.FileDescriptorSet), value.GetType());
        var file = value.file;
        // A null file list writes nothing but extension data, which yields an empty set on
        // reading.
        if (file != null)
        {
            foreach (var subValue in file)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Uses the same header loop and lazy creation as the FileDescriptorProto reader. Each field-1
    /// element is read through Read(FileDescriptorProto) with null, so each one becomes a separate
    /// object.
    /// </summary>
    private static global::google.protobuf.FileDescriptorSet Read(global::google.protobuf.FileDescriptorSet value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorSet();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    break;
                case 1:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileDescriptorSet();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var file = value.file;
                    if (file == null) file = new scg::List<global::google.protobuf.FileDescriptorProto>();
                    // This is a separate method, so it needs its own declaration of field; the
                    // run-reading loop works as in the file reader.
                    int field = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        file.Add(Read((global::google.protobuf.FileDescriptorProto)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
            }
        }
        if (value == null)
        {
            value = new global::google.protobuf.FileDescriptorSet();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Field numbers here are not contiguous: 1, 8, 9, 10, 16, 17, 18, 20 and 999. They are written
    /// in that ascending order.
    /// </summary>
    private static void Write(global::google.protobuf.FileOptions value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::google.protobuf.FileOptions))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.FileOptions), value.GetType());
        var java_package = value.java_package;
        if (java_package != null && java_package != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(java_package, writer);
        }
        var java_outer_classname = value.java_outer_classname;
        if (java_outer_classname != null && java_outer_classname != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(java_outer_classname, writer);
        }
        var optimize_for = value.optimize_for;
        // SPEED is treated as the default and left off the wire, so only other values reach the
        // switch. For example, CODE_SIZE writes header byte 72 (9 shifted left 3, OR wire type 0)
        // followed by varint 2.
        if (optimize_for != global::google.protobuf.FileOptions.OptimizeMode.SPEED)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            // Members are mapped to explicit wire numbers instead of being cast, so the enum's
            // underlying C# values need not match them. Any value outside the three named members
            // goes to ThrowEnumException.
            switch (optimize_for)
            {
                case global::google.protobuf.FileOptions.OptimizeMode.SPEED:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::google.protobuf.FileOptions.OptimizeMode.CODE_SIZE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::google.protobuf.FileOptions.OptimizeMode.LITE_RUNTIME:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, optimize_for);
                    break;
            }
        }
        var java_multiple_files = value.java_multiple_files;
        // Booleans are written only when true, so false is indistinguishable from absent on the
        // wire.
        if (java_multiple_files)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(java_multiple_files, writer);
        }
        var cc_generic_services = value.cc_generic_services;
        if (cc_generic_services)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(cc_generic_services, writer);
        }
        var java_generic_services = value.java_generic_services;
        if (java_generic_services)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(java_generic_services, writer);
        }
        var py_generic_services = value.py_generic_services;
        if (py_generic_services)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(py_generic_services, writer);
        }
        var java_generate_equals_and_hash = value.java_generate_equals_and_hash;
        if (java_generate_equals_and_hash)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(java_generate_equals_and_hash, writer);
        }
        var uninterpreted_option = value.uninterpreted_option;
        if (uninterpreted_option != null)
        {
            foreach (var subValue in uninterpreted_option)
            {
                // Field 999 needs a two-byte header: 999 shifted left 3, OR 2, is 7994, which
                // encodes as varint bytes 0xBA 0x3E.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(999, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    private static global::google.protobuf.FileOptions Read(global::google.protobuf.FileOptions value, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the mapped enum for case 9. It is declared outside the loop and set by the inner
        // switch before being copied to the object.
        global::google.protobuf.FileOptions.OptimizeMode OptimizeModeValue = default;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                    break;
                case 1:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var java_package = reader.ReadString();
                    if (java_package != null) value.java_package = java_package;
                    break;
                case 8:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var java_outer_classname = reader.ReadString();
                    if (java_outer_classname != null) value.java_outer_classname = java_outer_classname;
                    break;
                case 9:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Inverse of the Write mapping: 1, 2 and 3 become SPEED, CODE_SIZE and
                    // LITE_RUNTIME. Any other raw number, such as 4, is handed to
                    // reader.ThrowEnumException instead of being mapped.
                    int rawOptimizeMode = reader.ReadInt32();
                    switch (rawOptimizeMode)
                    {
                        case 1: OptimizeModeValue = global::google.protobuf.FileOptions.OptimizeMode.SPEED; break;
                        case 2: OptimizeModeValue = global::google.protobuf.FileOptions.OptimizeMode.CODE_SIZE; break;
                        case 3: OptimizeModeValue = global::google.protobuf.FileOptions.OptimizeMode.LITE_RUNTIME; break;
                        default: reader.ThrowEnumException(typeof(global::google.protobuf.FileOptions.OptimizeMode), rawOptimizeMode); break;
                    }
                    // Assigned on every occurrence of field 9, so the last one in the stream wins.
                    value.optimize_for = OptimizeModeValue;
                    break;
                case 10:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var java_multiple_files = reader.ReadBoolean();
                    // Booleans are assigned unconditionally, so the last occurrence wins and a
                    // false sent by another encoder overwrites an earlier true.
                    value.java_multiple_files = java_multiple_files;
                    break;
                case 16:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var cc_generic_services = reader.ReadBoolean();
                    value.cc_generic_services = cc_generic_services;
                    break;
                case 17:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var java_generic_services = reader.ReadBoolean();
                    value.java_generic_services = java_generic_services;
                    break;
                case 18:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var py_generic_services = reader.ReadBoolean();
                    value.py_generic_services = py_generic_services;
                    break;
                case 20:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var java_generate_equals_and_hash = reader.ReadBoolean();
                    value.java_generate_equals_and_hash = java_generate_equals_and_hash;
                    break;
                case 999:
                    if (value == null)
                    {
                        value = new global::google.protobuf.FileOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var uninterpreted_option = value.uninterpreted_option;
                    if (uninterpreted_option == null) uninterpreted_option = new scg::List<global::google.protobuf.UninterpretedOption>();
                    // This method's only repeated field reads uninterpreted options as a run of
                    // same-number sub-items. A null argument to each nested Read gives every
                    // option its own object.
                    int field = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        uninterpreted_option.Add(Read((global::google.protobuf.UninterpretedOption)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
            }
        }
        if (value == null)
        {
            value = new global::google.protobuf.FileOptions();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes a bare OptimizeMode as field 1 with wire type varint, using the same 1 to 3 numbering
    /// as field 9 of FileOptions. For example, LITE_RUNTIME writes header byte 8 and then 3.
    /// </summary>
    private static void Write(global::google.protobuf.FileOptions.OptimizeMode value, global::ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::google.protobuf.FileOptions.OptimizeMode.SPEED:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::google.protobuf.FileOptions.OptimizeMode.CODE_SIZE:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::google.protobuf.FileOptions.OptimizeMode.LITE_RUNTIME:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Ignores the incoming value and reads one int32 at the reader's current position, so the
    /// caller must already have consumed the field header. The mapping and the handling of unknown
    /// numbers match case 9 of the FileOptions reader.
    /// </summary>
    private static global::google.protobuf.FileOptions.OptimizeMode Read(global::google.protobuf.FileOptions.OptimizeMode value, global::ProtoBuf.ProtoReader reader)
    {
        global::google.protobuf.FileOptions.OptimizeMode result = default;
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 1: result = global::google.protobuf.FileOptions.OptimizeMode.SPEED; break;
            case 2: result = global::google.protobuf.FileOptions.OptimizeMode.CODE_SIZE; break;
            case 3: result = global::google.protobuf.FileOptions.OptimizeMode.LITE_RUNTIME; break;
            default: reader.ThrowEnumException(typeof(global::google.protobuf.FileOptions.OptimizeMode), raw); break;
        }
        return result;
    }
    /// <summary>
    /// MessageOptions has two boolean flags, fields 1 and 2, and repeated field 999. It follows the
    /// same skip-when-default rules as FileOptions.
    /// </summary>
    private static void Write(global::google.protobuf.MessageOptions value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::google.protobuf.MessageOptions))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.MessageOptions), value.GetType());
        var message_set_wire_format = value.message_set_wire_format;
        // Written only when true; a false flag produces no header.
        if (message_set_wire_format)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(message_set_wire_format, writer);
        }
        var no_standard_descriptor_accessor = value.no_standard_descriptor_accessor;
        if (no_standard_descriptor_accessor)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(no_standard_descriptor_accessor, writer);
        }
        var uninterpreted_option = value.uninterpreted_option;
        if (uninterpreted_option != null)
        {
            foreach (var subValue in uninterpreted_option)
            {
                // Each uninterpreted option is a separate field-999 sub-item using the same
                // two-byte header as in FileOptions.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(999, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(subValue, writer);
                Write(subValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Same structure as the FileOptions reader, limited to fields 1, 2 and 999. Everything else
    /// goes to extension data.
    /// </summary>
    private static global::google.protobuf.MessageOptions Read(global::google.protobuf.MessageOptions value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (value == null)
                    {
                        value = new global::google.protobuf.MessageOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Unknown numbers, including any FileOptions-only field that appears here, are
                    // preserved rather than rejected.
                    reader.AppendExtensionData(value);
                    break;
                case 1:
                    if (value == null)
                    {
                        value = new global::google.protobuf.MessageOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var message_set_wire_format = reader.ReadBoolean();
                    // The last occurrence of field 1 wins; field 2 below behaves the same.
                    value.message_set_wire_format = message_set_wire_format;
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new global::google.protobuf.MessageOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var no_standard_descriptor_accessor = reader.ReadBoolean();
                    value.no_standard_descriptor_accessor = no_standard_descriptor_accessor;
                    break;
                case 999:
                    if (value == null)
                    {
                        value = new global::google.protobuf.MessageOptions();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    var uninterpreted_option = value.uninterpreted_option;
                    if (uninterpreted_option == null) uninterpreted_option = new scg::List<global::google.protobuf.UninterpretedOption>();
                    // field must be declared again because this is a separate method; reading
                    // stops at the first header with a different number.
                    int field = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        uninterpreted_option.Add(Read((global::google.protobuf.UninterpretedOption)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    break;
            }
        }
        if (value == null)
        {
            value = new global::google.protobuf.MessageOptions();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// MethodDescriptorProto writes three optional strings, fields 1 to 3, and an optional options
    /// sub-item, field 4. Empty strings are omitted just as in the file writer.
    /// </summary>
    private static void Write(global::google.protobuf.MethodDescriptorProto value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::google.protobuf.MethodDescriptorProto))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::google.protobuf.MethodDescriptorProto), value.GetType());
        var name = value.name;
        if (name != null && name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        var input_type = value.input_type;
        // input_type and output_type are written as plain strings, exactly as they are held; no
        // lookup or check is made against other descriptors.
        if (input_type != null && input_type != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(input_type, writer);
        }
        var output_type = value.output_type;
        if (output_type != null && output_type != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(output_type, writer);
        }
        var options = value.options;
        if (options != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // Field 4 is a singular message, so at most one sub-item is opened, and its token is
            // closed right after the nested Write.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(options, writer);
            // Resolves to the Write overload for the options member's static type, which performs
            // its own exact-type check.
            Write(options, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields preserved on the method descriptor are written last, after field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
#pragma warning restore CS0612 // Type or member is obsolete
#pragma warning restore CS0618 // Type or member is obsolete
