/*
 * Defines a guild reply that carries a success flag (tag 1), one guild record (tag 2) and a
 * repeated list of member records (tag 3). isSuccess and guildInfo have setters; members are added
 * to the list that the property returns.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"InGuildRep")]
  public partial class InGuildRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    /// <summary>
    /// This field is left out while null, so a reply read without tag 2 gives null here and readers
    /// must check for it.
    /// </summary>
    private GuildInfo _guildInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GuildInfo))]
    public GuildInfo guildInfo
    {
      get { return _guildInfo; }
      set { _guildInfo = value; }
    }

    /// <summary>
    /// The list is readonly and created once. Deserialization appends each incoming tag 3 entry to
    /// this same list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildMemberInfo> _memberInfos = new global::System.Collections.Generic.List<GuildMemberInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"memberInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildMemberInfo> memberInfos
    {
      get { return _memberInfos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
