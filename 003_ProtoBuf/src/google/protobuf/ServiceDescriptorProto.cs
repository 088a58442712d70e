/*
 * Describes one service as a protobuf-net contract: a name, the list of its methods in declaration
 * order, and optional service options. Undeclared fields are kept in the extension store.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"ServiceDescriptorProto")]
  public partial class ServiceDescriptorProto : global::ProtoBuf.IExtensible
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
    /// The methods are MethodDescriptorProto objects; the list is created with the service and has
    /// no setter, so reading appends to it and callers fill it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MethodDescriptorProto> _method = new global::System.Collections.Generic.List<MethodDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"method", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MethodDescriptorProto> method
    {
      get { return _method; }
    }

    /// <summary>
    /// The default is null, so no field 3 is written when the service has no options.
    /// </summary>
    private ServiceOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ServiceOptions))]
    public ServiceOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
