/*
 * One unit placed in a battle, with its team, slot, ship count and ship ids. BattlePlay makes an
 * Actor and a ship bar from each entry, and actors whose teamID equals teams[0].ID fight on the
 * left.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleContentActor")]
  public partial class BattleContentActor : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Key of BattlePlay's actor and bar dictionaries, so two actors with the same ID in one
    /// content make its Dictionary.Add throw.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Matches BattleContentTeam.ID, not the team's place in the list.
    /// </summary>
    private int _teamID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamID
    {
      get { return _teamID; }
      set { _teamID = value; }
    }

    /// <summary>
    /// Copied to Actor.locIndex, which picks the panel slot for the actor's bar.
    /// </summary>
    private int _LocationIndex;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"LocationIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LocationIndex
    {
      get { return _LocationIndex; }
      set { _LocationIndex = value; }
    }

    /// <summary>
    /// Starting number shown on the bar; hits then carry the count left, not the loss.
    /// </summary>
    private int _shipCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"shipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipCount
    {
      get { return _shipCount; }
      set { _shipCount = value; }
    }

    /// <summary>
    /// Both ship ids use the varint format; 0 is the default and is not written.
    /// </summary>
    private int _shipSid;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"shipSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipSid
    {
      get { return _shipSid; }
      set { _shipSid = value; }
    }

    private int _motherShipSid;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"motherShipSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int motherShipSid
    {
      get { return _motherShipSid; }
      set { _motherShipSid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
