/*
 * Defines a reply that pairs an isSuccess flag with a list of GuildMemberInfo records, under field
 * numbers 1 and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildMemberList")]
  public partial class GuildMemberList : global::ProtoBuf.IExtensible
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
    /// A readonly list with no setter, so decoding adds each field-2 record here in wire order. An
    /// empty list writes nothing, so a reply with no members encodes only the flag, and only when
    /// the flag is true.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildMemberInfo> _guildMemberInfo = new global::System.Collections.Generic.List<GuildMemberInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"guildMemberInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildMemberInfo> guildMemberInfo
    {
      get { return _guildMemberInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
