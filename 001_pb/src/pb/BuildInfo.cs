/*
 * Defines a protobuf-net message of twelve optional fields: a long, two bools, six ints, a nested
 * Energy message and two floats. Fields 1 to 10 use one-byte tags, while the floats sit at 20 and
 * 21 and need two-byte tags. Every field has a DefaultValue, so zeros, false and a null Energy are
 * omitted on write and left at their initial values on read. The four replies BuildCancelRep,
 * BuildOperateCompleteRep, BuildOperateRep and BuildSpeedUpRep embed it as their field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BuildInfo")]
  public partial class BuildInfo : global::ProtoBuf.IExtensible
  {
    private long _uID;
    /// <summary>
    /// Field 1 uses TwosComplement, so a long is a plain varint: small positive values are short,
    /// but any negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private bool _isUnlock;
    /// <summary>
    /// Bools go out as a varint 0 or 1; with a DefaultValue of false, only true is actually
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isUnlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isUnlock
    {
      get { return _isUnlock; }
      set { _isUnlock = value; }
    }

    private bool _isOperate;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isOperate
    {
      get { return _isOperate; }
      set { _isOperate = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _limitLevel;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"limitLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitLevel
    {
      get { return _limitLevel; }
      set { _limitLevel = value; }
    }

    private int _updateLeftTime;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"updateLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updateLeftTime
    {
      get { return _updateLeftTime; }
      set { _updateLeftTime = value; }
    }

    private int _totalUpgradeTime;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"totalUpgradeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalUpgradeTime
    {
      get { return _totalUpgradeTime; }
      set { _totalUpgradeTime = value; }
    }

    /// <summary>
    /// Starts null; an Energy assigned here is serialized as a length-prefixed nested message, and
    /// a missing field 8 leaves this null for the reader.
    /// </summary>
    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private int _LocIndex;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"LocIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LocIndex
    {
      get { return _LocIndex; }
      set { _LocIndex = value; }
    }

    private float _startUpgradeTimestamp;
    /// <summary>
    /// FixedSize makes this a four-byte fixed32, plus the two-byte tag (20 &lt;&lt; 3) | 5 = 165,
    /// written 0xA5 0x01. A float holds whole numbers exactly only up to 16,777,216; above that,
    /// representable values are at least 2 apart.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"startUpgradeTimestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float startUpgradeTimestamp
    {
      get { return _startUpgradeTimestamp; }
      set { _startUpgradeTimestamp = value; }
    }

    private float _endUpgradeTimestamp;
    /// <summary>
    /// Uses the same encoding as field 20, with tag (21 &lt;&lt; 3) | 5 = 173; a value of exactly 0
    /// is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"endUpgradeTimestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
