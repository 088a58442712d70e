/*
 * Describes one enum type as a protobuf-net contract: its name under tag 1, its values as
 * EnumValueDescriptorProto entries under tag 2, and optional EnumOptions under tag 3. Tags the
 * class does not declare go to a lazily created extension store.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"EnumDescriptorProto")]
  public partial class EnumDescriptorProto : global::ProtoBuf.IExtensible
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
    /// Getter-only list created with the object. Entries keep the order they were added in, and
    /// each tag-2 entry read from a stream is appended as one EnumValueDescriptorProto.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EnumValueDescriptorProto> _value = new global::System.Collections.Generic.List<EnumValueDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnumValueDescriptorProto> value
    {
      get { return _value; }
    }

    /// <summary>
    /// Stays null unless it is set or read from a stream; a null value is skipped on write.
    /// </summary>
    private EnumOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EnumOptions))]
    public EnumOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
