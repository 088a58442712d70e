/*
 * Defines a protobuf-net message of nine optional fields: a long, a nested Point, two strings, an
 * int, three bools and a CollectToType enum. Defaults are all omitted on write: 0, false, null,
 * empty strings and PERSON for the enum. A reader therefore sees those values only as initial
 * values. Every field number is below 16, so each tag is one byte.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"CollectInfo")]
  public partial class CollectInfo : global::ProtoBuf.IExtensible
  {
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// Stays null when field 2 is absent; a Point that is set is written as a length-prefixed
    /// nested message.
    /// </summary>
    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    private string _label = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label
    {
      get { return _label; }
      set { _label = value; }
    }

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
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
    /// Each of the three bools at fields 6 to 8 costs two bytes when true and nothing when false.
    /// </summary>
    private bool _isStar;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"isStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isStar
    {
      get { return _isStar; }
      set { _isStar = value; }
    }

    private bool _isEnemy;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"isEnemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isEnemy
    {
      get { return _isEnemy; }
      set { _isEnemy = value; }
    }

    private bool _isFriend;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"isFriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFriend
    {
      get { return _isFriend; }
      set { _isFriend = value; }
    }

    /// <summary>
    /// Starts at PERSON, matching its DefaultValue, so PERSON is not written and a message without
    /// field 9 decodes as PERSON.
    /// </summary>
    private CollectToType _type = CollectToType.PERSON;
    /// <summary>
    /// An enum is written as the varint of its underlying number, so renumbering CollectToType
    /// members changes what existing encoded data decodes to.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CollectToType.PERSON)]
    public CollectToType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lazily created holder for fields not declared above, letting them pass through a
    /// decode-then-encode cycle.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
