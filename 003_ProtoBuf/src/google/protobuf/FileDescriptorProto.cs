/*
 * Describes one .proto file as a protobuf-net contract: its name and package, the names of files
 * it depends on, and lists of the messages, enums, services and top-level extensions it defines,
 * plus optional file options and source locations. The lists are created with the object and have
 * no setters, so reading appends into them. The options and source_code_info fields stay null
 * until set and are written only when non-null. Fields the contract doesn't declare go to the
 * lazily created extension store.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"FileDescriptorProto")]
  public partial class FileDescriptorProto : global::ProtoBuf.IExtensible
  {
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _package = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string package
    {
      get { return _package; }
      set { _package = value; }
    }

    /// <summary>
    /// Each entry is a file name as written in an import; a repeated string goes out as one tagged
    /// entry per item, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _dependency = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"dependency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> dependency
    {
      get { return _dependency; }
    }

    /// <summary>
    /// Message types keep declaration order; SourceCodeInfo paths that start with field 4 index
    /// into this list, so reordering it breaks those paths.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DescriptorProto> _message_type = new global::System.Collections.Generic.List<DescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DescriptorProto> message_type
    {
      get { return _message_type; }
    }

    private readonly global::System.Collections.Generic.List<EnumDescriptorProto> _enum_type = new global::System.Collections.Generic.List<EnumDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"enum_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnumDescriptorProto> enum_type
    {
      get { return _enum_type; }
    }

    private readonly global::System.Collections.Generic.List<ServiceDescriptorProto> _service = new global::System.Collections.Generic.List<ServiceDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"service", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ServiceDescriptorProto> service
    {
      get { return _service; }
    }

    private readonly global::System.Collections.Generic.List<FieldDescriptorProto> _extension = new global::System.Collections.Generic.List<FieldDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"extension", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FieldDescriptorProto> extension
    {
      get { return _extension; }
    }

    /// <summary>
    /// DefaultValue(default(FileOptions)) is null, so a file with no options writes no field 8 and
    /// reads back with null here rather than an empty object; callers must check for null.
    /// </summary>
    private FileOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(FileOptions))]
    public FileOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    /// <summary>
    /// Optional position data; when present, its locations point back into this object's lists by
    /// field number and index.
    /// </summary>
    private SourceCodeInfo _source_code_info = null;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"source_code_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(SourceCodeInfo))]
    public SourceCodeInfo source_code_info
    {
      get { return _source_code_info; }
      set { _source_code_info = value; }
    }

    /// <summary>
    /// Stays null until GetExtensionObject is asked to create it, so a message with no unknown
    /// fields carries no extra storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
