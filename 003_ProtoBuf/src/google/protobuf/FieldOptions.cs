/*
 * Holds the per-field options of a protobuf descriptor as a protobuf-net contract. Each property
 * maps to a fixed field number, and scalar options fall back to their declared defaults. Options
 * this contract doesn't declare are kept in an extension store, so they survive a read followed by
 * a write.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"FieldOptions")]
  public partial class FieldOptions : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// STRING is 0, which is both the enum's zero and the DefaultValue, so an unset ctype is not
    /// written and reads back as STRING.
    /// </summary>
    private FieldOptions.CType _ctype = FieldOptions.CType.STRING;
    /// <summary>
    /// TwosComplement writes the enum number as a plain varint; for example, CORD goes out as the
    /// single byte 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ctype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FieldOptions.CType.STRING)]
    public FieldOptions.CType ctype
    {
      get { return _ctype; }
      set { _ctype = value; }
    }

    private bool _packed;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"packed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool packed
    {
      get { return _packed; }
      set { _packed = value; }
    }

    private bool _deprecated;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool deprecated
    {
      get { return _deprecated; }
      set { _deprecated = value; }
    }

    private string _experimental_map_key = string.Empty;
    /// <summary>
    /// Tag 9 is this option's fixed wire identity; if it changed, older data would land in the
    /// extension store instead of this property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"experimental_map_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string experimental_map_key
    {
      get { return _experimental_map_key; }
      set { _experimental_map_key = value; }
    }

    /// <summary>
    /// The list is read-only, so a reader appends to this instance and callers edit it in place; an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<UninterpretedOption>();
    [global::ProtoBuf.ProtoMemberAttribute(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"CType")]
    public enum CType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"STRING", Value=0)]
      STRING = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"CORD", Value=1)]
      CORD = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"STRING_PIECE", Value=2)]
      STRING_PIECE = 2,
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
