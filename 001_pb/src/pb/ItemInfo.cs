/*
 * Defines an item record with ten optional fields. Seven ints and longs are encoded as varints,
 * one bool as a varint, a nested Energy message is length-prefixed, and two floats are fixed
 * 4-byte values. Every field starts at its declared default (0, false or null), so a freshly
 * constructed ItemInfo serializes to zero bytes and an empty payload reads back as such an object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ItemInfo")]
  public partial class ItemInfo : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// A false value is the default and is not written; only true puts tag 4 on the wire.
    /// </summary>
    private bool _isOperate;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"isOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isOperate
    {
      get { return _isOperate; }
      set { _isOperate = value; }
    }

    /// <summary>
    /// The Energy message stays null unless assigned and is omitted while null, so readers must
    /// check it for null.
    /// </summary>
    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    /// <summary>
    /// Nothing in this class keeps leftTime at or below totalTime or at or above 0; the two are
    /// independent ints.
    /// </summary>
    private int _leftTime;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }

    private int _totalTime;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    /// <summary>
    /// The price is an int with default 0, so a price of 0 is indistinguishable on the wire from a
    /// missing price.
    /// </summary>
    private int _price;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// FixedSize writes this float as a 4-byte fixed32 whatever its value, and 0.0 is skipped as
    /// the default. A float keeps about seven significant digits, so 16777217 stored here reads
    /// back as 16777216.
    /// </summary>
    private float _startUpgradeTimestamp;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"startUpgradeTimestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float startUpgradeTimestamp
    {
      get { return _startUpgradeTimestamp; }
      set { _startUpgradeTimestamp = value; }
    }

    /// <summary>
    /// This float is encoded in the same fixed 4-byte form as startUpgradeTimestamp. No ordering
    /// between the start and end values is enforced here.
    /// </summary>
    private float _endUpgradeTimestamp;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"endUpgradeTimestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float endUpgradeTimestamp
    {
      get { return _endUpgradeTimestamp; }
      set { _endUpgradeTimestamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
