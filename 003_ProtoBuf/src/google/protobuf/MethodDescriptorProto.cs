/*
 * Describes one service method as a protobuf-net contract: its name, the names of its request and
 * response message types, and optional method options. ServiceDescriptorProto keeps these objects
 * in its method list.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"MethodDescriptorProto")]
  public partial class MethodDescriptorProto : global::ProtoBuf.IExtensible
  {
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// The type is held by name, not by reference, so the matching DescriptorProto has to be looked
    /// up separately; an unset name is the empty string and is not written.
    /// </summary>
    private string _input_type = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"input_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string input_type
    {
      get { return _input_type; }
      set { _input_type = value; }
    }

    private string _output_type = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"output_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string output_type
    {
      get { return _output_type; }
      set { _output_type = value; }
    }

    /// <summary>
    /// Null until set and written only when non-null, so readers see null rather than an empty
    /// MethodOptions when the method had none.
    /// </summary>
    private MethodOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MethodOptions))]
    public MethodOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
