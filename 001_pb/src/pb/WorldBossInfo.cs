/*
 * Contract describing one boss record in fields 1 to 10. It holds a 64-bit uID, an alive flag,
 * level and guard time, a nested Point, two nested ObjectInfo rewards, two relive times and a
 * nested AttackedBossLog. Each nested member starts null and is written only when set. Scalar
 * members at 0 or false match their declared defaults and are omitted.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WorldBossInfo")]
  public partial class WorldBossInfo : global::ProtoBuf.IExtensible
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
    /// Field 2 bool. False is both the initial value and the declared default, so a receiver that
    /// gets no field 2 reads false.
    /// </summary>
    private bool _isAlive;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isAlive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isAlive
    {
      get { return _isAlive; }
      set { _isAlive = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _guardTime;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"guardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guardTime
    {
      get { return _guardTime; }
      set { _guardTime = value; }
    }

    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Fields 6 and 7 share the ObjectInfo type but are serialized separately. Assigning one object
    /// to both writes its contents twice, once under each field number.
    /// </summary>
    private ObjectInfo _personalReward = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"personalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ObjectInfo))]
    public ObjectInfo personalReward
    {
      get { return _personalReward; }
      set { _personalReward = value; }
    }

    private ObjectInfo _guildReward = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"guildReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ObjectInfo))]
    public ObjectInfo guildReward
    {
      get { return _guildReward; }
      set { _guildReward = value; }
    }

    /// <summary>
    /// reliveTime and reliveTotalTime are independent ints. A ratio such as 40 of 160 = 0.25 exists
    /// only if the caller divides them, and a total of 0 needs a guard.
    /// </summary>
    private int _reliveTime;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"reliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reliveTime
    {
      get { return _reliveTime; }
      set { _reliveTime = value; }
    }

    private int _reliveTotalTime;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"reliveTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reliveTotalTime
    {
      get { return _reliveTotalTime; }
      set { _reliveTotalTime = value; }
    }

    private AttackedBossLog _log = null;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AttackedBossLog))]
    public AttackedBossLog log
    {
      get { return _log; }
      set { _log = value; }
    }

    /// <summary>
    /// Undeclared fields read with this message are stored here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
