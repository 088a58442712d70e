/*
 * Defines one page of guild invites: a repeated list of GuildInviteInfo messages with current and
 * total page numbers, laid out like GuildInfoList.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildInviteList")]
  public partial class GuildInviteList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list has only a getter, so decoding appends each field-1 record to it in wire order.
    /// Each entry is written as its own nested message. Callers clear or add to the list rather
    /// than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildInviteInfo> _guildInvites = new global::System.Collections.Generic.List<GuildInviteInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"guildInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildInviteInfo> guildInvites
    {
      get { return _guildInvites; }
    }

    private int _currPage;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currPage
    {
      get { return _currPage; }
      set { _currPage = value; }
    }

    /// <summary>
    /// Nothing here keeps currPage within totalPage. Both values are dropped on write when they are
    /// 0.
    /// </summary>
    private int _totalPage;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"totalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalPage
    {
      get { return _totalPage; }
      set { _totalPage = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
