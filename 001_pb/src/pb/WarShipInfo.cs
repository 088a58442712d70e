/*
 * Contract for one ship record. It holds identifiers and a count, an optional nested Energy
 * message, remaining and total times, five stat bonuses, a combat value, two float timestamps and
 * a waiting flag. Field numbers run 1 to 12 and then jump to 20 to 22. energy is the only
 * reference-typed field; it starts null and stays null unless it is set or read. Unrecognised
 * fields are parked in the extension holder so they round-trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WarShipInfo")]
  public partial class WarShipInfo : global::ProtoBuf.IExtensible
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
    /// Field 4 is written length-delimited as a nested message. Its declared default is null, so an
    /// unset energy stays off the wire and a reader without field 4 leaves it null.
    /// </summary>
    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    /// <summary>
    /// Fields 5 and 6 are two independent counts. For a fraction such as leftTime 30 of totalTime
    /// 120, the caller works out 30 / 120 = 0.25 and must handle a totalTime of 0.
    /// </summary>
    private int _leftTime;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }

    private int _totalTime;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    /// <summary>
    /// Fields 7 to 11 are five separate bonus integers. Each is omitted when 0, and each is a plain
    /// varint, so a negative bonus takes ten bytes.
    /// </summary>
    private int _addHP;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"addHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addHP
    {
      get { return _addHP; }
      set { _addHP = value; }
    }

    private int _addHit;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"addHit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addHit
    {
      get { return _addHit; }
      set { _addHit = value; }
    }

    private int _addCrit;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"addCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addCrit
    {
      get { return _addCrit; }
      set { _addCrit = value; }
    }

    private int _addDodge;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"addDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addDodge
    {
      get { return _addDodge; }
      set { _addDodge = value; }
    }

    private int _addTough;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"addTough", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addTough
    {
      get { return _addTough; }
      set { _addTough = value; }
    }

    /// <summary>
    /// Field 12. Numbers 13 to 19 are not used; the next field is 20.
    /// </summary>
    private int _combatPower;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"combatPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combatPower
    {
      get { return _combatPower; }
      set { _combatPower = value; }
    }

    /// <summary>
    /// FixedSize float: four bytes after a tag that itself needs two bytes, since (20 &lt;&lt; 3) |
    /// 5 = 165 is above 127. A float stores whole numbers exactly only up to 16777216; larger
    /// values may come back rounded.
    /// </summary>
    private float _startUpgradeTimestamp;
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"startUpgradeTimestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float startUpgradeTimestamp
    {
      get { return _startUpgradeTimestamp; }
      set { _startUpgradeTimestamp = value; }
    }

    private float _endUpgradeTimestamp;
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"endUpgradeTimestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float endUpgradeTimestamp
    {
      get { return _endUpgradeTimestamp; }
      set { _endUpgradeTimestamp = value; }
    }

    /// <summary>
    /// Field 22. False is the default and is not written.
    /// </summary>
    private bool _isWaiting;
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"isWaiting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWaiting
    {
      get { return _isWaiting; }
      set { _isWaiting = value; }
    }

    /// <summary>
    /// Extension store, allocated only when the library asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
