/*
 * One step of a battle: who acts, the skill it uses and the hits it lands. BattlePlay shows the
 * skill name in the actor's bar slot and, for each hit, a damage number and the target's new ship
 * count.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleContentAction")]
  public partial class BattleContentAction : global::ProtoBuf.IExtensible
  {
    private int _index;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// Both the initializer and the DefaultValue are Round, so a Round is not written and an action
    /// read without a type comes back as Round.
    /// </summary>
    private BattleContentActionType _type = BattleContentActionType.Round;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleContentActionType.Round)]
    public BattleContentActionType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private int _value;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// Matched against BattleContentActor.ID; the skill name is shown only while that actor still
    /// has a bar.
    /// </summary>
    private int _actorID;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"actorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int actorID
    {
      get { return _actorID; }
      set { _actorID = value; }
    }

    /// <summary>
    /// No IsPacked is set, so each int goes out as its own varint entry under tag 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _targetIDs = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"targetIDs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> targetIDs
    {
      get { return _targetIDs; }
    }

    /// <summary>
    /// 0 means no skill: BattlePlay shows no skill name for it, and 0 is also the default that is
    /// not sent.
    /// </summary>
    private int _skillSid;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"skillSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillSid
    {
      get { return _skillSid; }
      set { _skillSid = value; }
    }

    /// <summary>
    /// Played in list order; a hit on a target whose bar is already gone is skipped.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleContentHit> _hits = new global::System.Collections.Generic.List<BattleContentHit>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"hits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleContentHit> hits
    {
      get { return _hits; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
