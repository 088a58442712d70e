/*
 * Describes one message field, or an extension field when extendee names the extended type. It
 * holds the field's name, number, label, value type, referenced type name, default value text and
 * optional FieldOptions. The nested Label and Type enums are written as varints, using the Value
 * given in each ProtoEnum attribute. Every scalar member starts at the value its DefaultValue
 * attribute names, so protobuf-net omits any member still at that value and restores it when the
 * tag is absent. Instances appear in DescriptorProto.field and DescriptorProto.extension.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"FieldDescriptorProto")]
  public partial class FieldDescriptorProto : global::ProtoBuf.IExtensible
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
    /// Empty by default, so a field that extends nothing writes no tag 2.
    /// </summary>
    private string _extendee = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"extendee", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extendee
    {
      get { return _extendee; }
      set { _extendee = value; }
    }

    /// <summary>
    /// Field number, written as a plain varint. 0 is the default and is therefore omitted.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Initialised to LABEL_OPTIONAL because Label has no member with value 0, so default(Label)
    /// would name no member. The matching DefaultValue means an optional field writes no tag 4.
    /// </summary>
    private FieldDescriptorProto.Label _label = FieldDescriptorProto.Label.LABEL_OPTIONAL;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FieldDescriptorProto.Label.LABEL_OPTIONAL)]
    public FieldDescriptorProto.Label label
    {
      get { return _label; }
      set { _label = value; }
    }

    /// <summary>
    /// Starts at TYPE_DOUBLE, the lowest member. Since DefaultValue names the same value, a double
    /// field writes no tag 5, and a reader that finds no tag 5 gets TYPE_DOUBLE back.
    /// </summary>
    private FieldDescriptorProto.Type _type = FieldDescriptorProto.Type.TYPE_DOUBLE;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FieldDescriptorProto.Type.TYPE_DOUBLE)]
    public FieldDescriptorProto.Type type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Like the other strings here, it starts empty and is omitted from the output while it stays
    /// empty.
    /// </summary>
    private string _type_name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"type_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type_name
    {
      get { return _type_name; }
      set { _type_name = value; }
    }

    /// <summary>
    /// The default value is kept as text rather than typed, so one string member serves every Type.
    /// An empty string means no tag 7 is written.
    /// </summary>
    private string _default_value = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"default_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string default_value
    {
      get { return _default_value; }
      set { _default_value = value; }
    }

    /// <summary>
    /// Null unless set; a null value is not written.
    /// </summary>
    private FieldOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(FieldOptions))]
    public FieldOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    /// <summary>
    /// Values 1 to 3 are the exact numbers sent on the wire for tag 4; no member maps to 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Label")]
    public enum Label
    {
      [global::ProtoBuf.ProtoEnum(Name=@"LABEL_OPTIONAL", Value=1)]
      LABEL_OPTIONAL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"LABEL_REQUIRED", Value=2)]
      LABEL_REQUIRED = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"LABEL_REPEATED", Value=3)]
      LABEL_REPEATED = 3,
    }

    /// <summary>
    /// Each member's ProtoEnum Value, 1 through 18, is the number written for tag 5, and the C#
    /// value equals the wire value for every member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_DOUBLE", Value=1)]
      TYPE_DOUBLE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_FLOAT", Value=2)]
      TYPE_FLOAT = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_INT64", Value=3)]
      TYPE_INT64 = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_UINT64", Value=4)]
      TYPE_UINT64 = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_INT32", Value=5)]
      TYPE_INT32 = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_FIXED64", Value=6)]
      TYPE_FIXED64 = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_FIXED32", Value=7)]
      TYPE_FIXED32 = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_BOOL", Value=8)]
      TYPE_BOOL = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_STRING", Value=9)]
      TYPE_STRING = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_GROUP", Value=10)]
      TYPE_GROUP = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_MESSAGE", Value=11)]
      TYPE_MESSAGE = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_BYTES", Value=12)]
      TYPE_BYTES = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_UINT32", Value=13)]
      TYPE_UINT32 = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_ENUM", Value=14)]
      TYPE_ENUM = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_SFIXED32", Value=15)]
      TYPE_SFIXED32 = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_SFIXED64", Value=16)]
      TYPE_SFIXED64 = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_SINT32", Value=17)]
      TYPE_SINT32 = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"TYPE_SINT64", Value=18)]
      TYPE_SINT64 = 18,
    }

    /// <summary>
    /// Lazily holds the tags this class does not map, so they are kept when an instance is read and
    /// written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
