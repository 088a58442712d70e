/*
 * Describes one guild invite: a 64-bit uID, a nested GuildInfo record, an inviter string and a
 * time string. GuildInviteList carries a list of these.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildInviteInfo")]
  public partial class GuildInviteInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// 0 matches the default and is left out on write.
    /// </summary>
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// Null unless it is set or decoded. A null record is not written, so readers must check for
    /// null before reading guild fields.
    /// </summary>
    private GuildInfo _guildinfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guildinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GuildInfo))]
    public GuildInfo guildinfo
    {
      get { return _guildinfo; }
      set { _guildinfo = value; }
    }

    private string _inviter = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"inviter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inviter
    {
      get { return _inviter; }
      set { _inviter = value; }
    }

    /// <summary>
    /// Time is kept as text, not as a number, so this class does no parsing or ordering of it. An
    /// empty time is not written.
    /// </summary>
    private string _time = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
