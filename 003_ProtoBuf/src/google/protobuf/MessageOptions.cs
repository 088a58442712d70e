/*
 * Holds message-level options as a protobuf-net contract. It has two boolean flags, a list of raw
 * options under tag 999, and an extension store for fields not declared here.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"MessageOptions")]
  public partial class MessageOptions : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both flags default to false and, through DefaultValue, are written only when true; a message
    /// with default options therefore serializes to nothing beyond its raw options and extension
    /// fields.
    /// </summary>
    private bool _message_set_wire_format;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"message_set_wire_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool message_set_wire_format
    {
      get { return _message_set_wire_format; }
      set { _message_set_wire_format = value; }
    }

    private bool _no_standard_descriptor_accessor;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"no_standard_descriptor_accessor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool no_standard_descriptor_accessor
    {
      get { return _no_standard_descriptor_accessor; }
      set { _no_standard_descriptor_accessor = value; }
    }

    /// <summary>
    /// The list is get-only: deserialization adds to this instance, and callers edit it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<UninterpretedOption>();
    [global::ProtoBuf.ProtoMemberAttribute(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }

    /// <summary>
    /// Allocated lazily by GetExtensionObject when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
