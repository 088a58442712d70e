/*
 * Describes one named member of an enum: its name, its integer number and optional
 * EnumValueOptions, each tied to a wire tag for protobuf-net. Instances sit in
 * EnumDescriptorProto.value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"EnumValueDescriptorProto")]
  public partial class EnumValueDescriptorProto : global::ProtoBuf.IExtensible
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
    /// Defaults to 0, matching DefaultValue, so a member numbered 0 is left off the wire.
    /// TwosComplement writes a plain varint, so a negative number such as -1 takes ten bytes.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Null by default and skipped on write while null.
    /// </summary>
    private EnumValueOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EnumValueOptions))]
    public EnumValueOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
