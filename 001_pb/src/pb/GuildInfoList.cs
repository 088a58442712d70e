/*
 * Defines one page of guild results: a repeated list of GuildInfo messages, plus the current page
 * number and the total page count.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildInfoList")]
  public partial class GuildInfoList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A readonly list with no setter. Decoding adds each field-1 record to this list in wire
    /// order, so callers fill or clear it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildInfo> _guildInfos = new global::System.Collections.Generic.List<GuildInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"guildInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildInfo> guildInfos
    {
      get { return _guildInfos; }
    }

    /// <summary>
    /// Page numbers have no range check here. A value of 0 is not written and decodes as 0, so page
    /// 0 looks the same as no page field.
    /// </summary>
    private int _currPage;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currPage
    {
      get { return _currPage; }
      set { _currPage = value; }
    }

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
