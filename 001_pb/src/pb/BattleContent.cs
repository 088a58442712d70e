/*
 * The whole of one battle as BattlePlay replays it: the teams, the actors placed in them and the
 * actions in the order they are played. BattlePlay needs at least one team, as it reads teams[0]
 * for the left side, and opens the result window after the last action.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleContent")]
  public partial class BattleContent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Order matters: the first team fights from the left and gives the verdict when the viewing
    /// player is in no team.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleContentTeam> _teams = new global::System.Collections.Generic.List<BattleContentTeam>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"teams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleContentTeam> teams
    {
      get { return _teams; }
    }

    private readonly global::System.Collections.Generic.List<BattleContentActor> _actors = new global::System.Collections.Generic.List<BattleContentActor>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"actors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleContentActor> actors
    {
      get { return _actors; }
    }

    /// <summary>
    /// Played one per half second from index 0; an empty list goes straight to the result window.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleContentAction> _actions = new global::System.Collections.Generic.List<BattleContentAction>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleContentAction> actions
    {
      get { return _actions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
