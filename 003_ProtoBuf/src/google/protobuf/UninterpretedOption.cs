/*
 * Holds one option as it was parsed, before it was matched to a declared field: a dotted name
 * split into parts, and a value stored in whichever value field fits its literal. Each value field
 * has a DefaultValue, so only fields that differ from their default are written. NamePart records
 * each segment of the name and whether it is an extension name. The options classes collect these
 * objects under tag 999.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"UninterpretedOption")]
  public partial class UninterpretedOption : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The parts keep their order; for example, the name foo.(bar.baz).qux gives three parts, and
    /// only the middle one has is_extension set to true.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UninterpretedOption.NamePart> _name = new global::System.Collections.Generic.List<UninterpretedOption.NamePart>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UninterpretedOption.NamePart> name
    {
      get { return _name; }
    }

    private string _identifier_value = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"identifier_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string identifier_value
    {
      get { return _identifier_value; }
      set { _identifier_value = value; }
    }

    /// <summary>
    /// An unsigned varint: 300 needs 9 bits, so it takes two bytes.
    /// </summary>
    private ulong _positive_int_value;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"positive_int_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong positive_int_value
    {
      get { return _positive_int_value; }
      set { _positive_int_value = value; }
    }

    /// <summary>
    /// TwosComplement does not zigzag, so a negative long sign-extends to 64 bits and takes ten
    /// bytes; -1, for example, is written as ten bytes.
    /// </summary>
    private long _negative_int_value;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"negative_int_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long negative_int_value
    {
      get { return _negative_int_value; }
      set { _negative_int_value = value; }
    }

    private double _double_value;
    /// <summary>
    /// FixedSize writes the double as eight little-endian bytes whatever its value; 0.0 is the
    /// default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"double_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double double_value
    {
      get { return _double_value; }
      set { _double_value = value; }
    }

    /// <summary>
    /// These are raw bytes, not a string, so no text encoding is applied; null is the default and
    /// means the field is skipped on write.
    /// </summary>
    private byte[] _string_value;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"string_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] string_value
    {
      get { return _string_value; }
      set { _string_value = value; }
    }

    private string _aggregate_value = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"aggregate_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string aggregate_value
    {
      get { return _aggregate_value; }
      set { _aggregate_value = value; }
    }

    [global::System.Serializable, ProtoContract(Name=@"NamePart")]
    public partial class NamePart : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// This field has no initializer, so a new NamePart starts with null here until name_part is
      /// set.
      /// </summary>
      private string _name_part;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name_part", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name_part
      {
        get { return _name_part; }
        set { _name_part = value; }
      }

      /// <summary>
      /// Always sent, false included.
      /// </summary>
      private bool _is_extension;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"is_extension", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool is_extension
      {
        get { return _is_extension; }
        set { _is_extension = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
