/*
 * One strike of an action on one target. BattlePlay passes the whole hit to HurtLabel beside the
 * target's bar, then sets the bar to shipCount, or takes the bar away when shipCount is 0 or less.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleContentHit")]
  public partial class BattleContentHit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Hit is both the initializer and the DefaultValue, so a plain hit is not written and reads
    /// back as Hit.
    /// </summary>
    private BattleContentHitType _type = BattleContentHitType.Hit;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleContentHitType.Hit)]
    public BattleContentHitType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private int _targetID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"targetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetID
    {
      get { return _targetID; }
      set { _targetID = value; }
    }

    private int _hurt;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hurt
    {
      get { return _hurt; }
      set { _hurt = value; }
    }

    /// <summary>
    /// Ships the target has left after the strike: a bar showing 12 hit down to 5 shows 5, and one
    /// hit down to 0 loses its bar for the rest of the battle.
    /// </summary>
    private int _shipCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"shipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipCount
    {
      get { return _shipCount; }
      set { _shipCount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
