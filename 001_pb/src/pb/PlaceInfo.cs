/*
 * Describes one place on the map as a flat protobuf-net message with eleven optional fields, tags
 * 1 to 11, one of which is a nested Point. Each scalar's DefaultValue equals its field
 * initializer. protobuf-net leaves out any field still at its default, and a reader falls back to
 * the same value. If an initializer and its DefaultValue were ever made to differ, an omitted
 * field would read back as the initializer instead of the value the sender held. Unrecognised tags
 * are stored in extensionObject and written again on the next serialisation.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"PlaceInfo")]
  public partial class PlaceInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty name counts as the default and is not sent; the receiver then keeps string.Empty
    /// from the initializer.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Zero is omitted. With TwosComplement, a level of 5 costs one byte plus its tag, while any
    /// negative level costs ten bytes.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _rankLevel;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rankLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankLevel
    {
      get { return _rankLevel; }
      set { _rankLevel = value; }
    }

    /// <summary>
    /// Null unless set; a null point is skipped when writing, so the receiver sees null as well.
    /// </summary>
    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// A varint grows with the value: a combatPower of 300 takes two bytes and 2,000,000 takes
    /// three, while 0 takes none.
    /// </summary>
    private int _combatPower;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"combatPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combatPower
    {
      get { return _combatPower; }
      set { _combatPower = value; }
    }

    /// <summary>
    /// Like name, an empty league is not written and reads back as string.Empty.
    /// </summary>
    private string _league = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"league", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string league
    {
      get { return _league; }
      set { _league = value; }
    }

    /// <summary>
    /// Starts at PlaceType.BASE_TYPE, which matches its DefaultValue, so a BASE_TYPE place sends no
    /// field 7 and still decodes as BASE_TYPE. The enum goes on the wire as its underlying integer.
    /// </summary>
    private PlaceType _type = PlaceType.BASE_TYPE;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PlaceType.BASE_TYPE)]
    public PlaceType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Bools use the default varint form: true is written as 1, and false is omitted.
    /// </summary>
    private bool _isHolded;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"isHolded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isHolded
    {
      get { return _isHolded; }
      set { _isHolded = value; }
    }

    private bool _isProtected;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"isProtected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isProtected
    {
      get { return _isProtected; }
      set { _isProtected = value; }
    }

    /// <summary>
    /// As with the other ints, a value of zero cannot be told apart from an absent field after a
    /// round trip.
    /// </summary>
    private int _detectGold;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"detectGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int detectGold
    {
      get { return _detectGold; }
      set { _detectGold = value; }
    }

    private int _headIndex;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"headIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headIndex
    {
      get { return _headIndex; }
      set { _headIndex = value; }
    }

    /// <summary>
    /// Extensible.GetExtensionObject creates this store on first use only when createIfMissing is
    /// true; it holds the fields this class does not recognise.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
