/*
 * Defines a reply with a success flag (tag 1), a nested GuildInfoList (tag 2) and a nested
 * GuildInviteList (tag 3). The two lists are separate message objects, not repeated fields, so
 * each is either absent (null) or present as one nested message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// Reply for a player outside any guild: the guilds to join and the invitations received.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NoInGuildRep")]
  public partial class NoInGuildRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    /// <summary>
    /// The guild list is null until assigned and is not written while null. A reply without tag 2
    /// gives null here, not an empty list.
    /// </summary>
    private GuildInfoList _guildInfoList = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guildInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GuildInfoList))]
    public GuildInfoList guildInfoList
    {
      get { return _guildInfoList; }
      set { _guildInfoList = value; }
    }

    /// <summary>
    /// The invite list follows the same rule: it is omitted while null and read back as null when
    /// tag 3 is missing. Readers need a null check before using it.
    /// </summary>
    private GuildInviteList _guildInviteList = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"guildInviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GuildInviteList))]
    public GuildInviteList guildInviteList
    {
      get { return _guildInviteList; }
      set { _guildInviteList = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
