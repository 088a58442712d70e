/*
 * Reward message made of integer amounts, an optional Energy and Point, and two repeated lists,
 * encoded by protobuf-net under tags 1 to 11. The int amounts use TwosComplement, so each is a
 * plain varint: small positive values take one or two bytes, and any negative value takes ten.
 * Non-required scalars equal to 0 are skipped when writing, so the receiver cannot tell 0 from
 * absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleReward")]
  public class BattleReward : global::ProtoBuf.IExtensible
  {
    private int _starLevel = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int starLevel
    {
      get { return _starLevel; }
      set { _starLevel = value; }
    }

    private int _exp = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    private int _gold = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    private int _reputation = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }

    private int _medal = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int medal
    {
      get { return _medal; }
      set { _medal = value; }
    }

    private int _techPoint = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "techPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int techPoint
    {
      get { return _techPoint; }
      set { _techPoint = value; }
    }

    /// <summary>
    /// Null means no Energy block on the wire. A reader then gets null, not an Energy whose amounts
    /// are all zero.
    /// </summary>
    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    /// <summary>
    /// This list is get-only and created with the object, so it is never null. protobuf-net adds
    /// decoded items to it through the getter, so decoding into an object that already holds items
    /// adds to them rather than replacing them. With no IsPacked set, each entry is written as its
    /// own tag 8 field.
    /// </summary>
    private readonly List<int> _itemID = new List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(8, Name = "itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> itemID
    {
      get { return _itemID; }
    }

    /// <summary>
    /// Follows the same list rules as itemID. Each WarShipInfo is written as a separate
    /// length-prefixed tag 9 sub-message, and an empty list writes nothing.
    /// </summary>
    private readonly List<WarShipInfo> _warShipInfos = new List<WarShipInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name = "warShipInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<WarShipInfo> warShipInfos
    {
      get { return _warShipInfos; }
    }

    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Written as a tag 11 varint, and like the other amounts it is omitted when 0.
    /// </summary>
    private int _time = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The same extension-object pattern every message here uses: fields with tags this class does
    /// not declare are held and written out again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
