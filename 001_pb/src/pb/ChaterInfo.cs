/*
 * Defines a protobuf-net message of seven optional fields: a long, a bool, two strings and three
 * ints, numbered 1 to 7 so every tag fits in one byte. Each default (0, false or an empty string)
 * is left out on write. A field absent on read keeps its initial value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ChaterInfo")]
  public partial class ChaterInfo : global::ProtoBuf.IExtensible
  {
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private bool _isMale;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMale
    {
      get { return _isMale; }
      set { _isMale = value; }
    }

    /// <summary>
    /// Starts as string.Empty rather than null, so a freshly built or decoded instance has a
    /// non-null name unless a caller assigns null.
    /// </summary>
    private string _name = string.Empty;
    /// <summary>
    /// Strings are length-prefixed UTF-8: a three-character ASCII value costs a tag byte, a length
    /// byte and three data bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private int _vipLevel;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Stored as int, so it holds at most 2,147,483,647, and a negative value takes ten varint
    /// bytes.
    /// </summary>
    private int _combatPower;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"combatPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combatPower
    {
      get { return _combatPower; }
      set { _combatPower = value; }
    }

    /// <summary>
    /// Uses the same encoding and the same empty-string starting value as name, at field 7.
    /// </summary>
    private string _league = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"league", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string league
    {
      get { return _league; }
      set { _league = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
