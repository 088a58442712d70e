/*
 * One side of a battle: its id, player, name, a list of ints under BufIDlist and whether it won.
 * BattlePlay takes the first team as the left side and, at the end, reads isWin from the team
 * whose playerID is the viewing player's to pick the win or lose window.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleContentTeam")]
  public partial class BattleContentTeam : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Actors point at this through their teamID.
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
    /// Player is both the initializer and the DefaultValue, so a team read without this field reads
    /// as Player.
    /// </summary>
    private BattleContentPlayerType _playerType = BattleContentPlayerType.Player;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleContentPlayerType.Player)]
    public BattleContentPlayerType playerType
    {
      get { return _playerType; }
      set { _playerType = value; }
    }

    /// <summary>
    /// Compared with PlayerData.playerInfo.PlayerID; if no team matches, the first team's isWin
    /// decides the window.
    /// </summary>
    private long _playerID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    /// <summary>
    /// Starts as an empty string, so a team sent without a name reads as empty rather than null; an
    /// empty name is also left off the wire.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private readonly global::System.Collections.Generic.List<int> _BufIDlist = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"BufIDlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> BufIDlist
    {
      get { return _BufIDlist; }
    }

    /// <summary>
    /// false is the default and is not sent, so a losing team's message carries no isWin field.
    /// </summary>
    private bool _isWin;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWin
    {
      get { return _isWin; }
      set { _isWin = value; }
    }

    private bool _isMale;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMale
    {
      get { return _isMale; }
      set { _isMale = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
