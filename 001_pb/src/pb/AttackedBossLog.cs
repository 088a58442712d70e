/*
 * Message for one boss-attack log as protobuf-net reads and writes it: a scale value, the player's
 * own guild entry and a list of guild entries, each under its ProtoMember tag. Fields left at
 * their default are not written, and a field missing on read keeps its initial value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"AttackedBossLog")]
  public partial class AttackedBossLog : global::ProtoBuf.IExtensible
  {
    private int _surplusHpScale;
    /// <summary>
    /// Varint-encoded, so a negative value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"surplusHpScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int surplusHpScale
    {
      get { return _surplusHpScale; }
      set { _surplusHpScale = value; }
    }

    private GuildAttackedValue _myGuildValue = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"myGuildValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(GuildAttackedValue))]
    public GuildAttackedValue myGuildValue
    {
      get { return _myGuildValue; }
      set { _myGuildValue = value; }
    }

    /// <summary>
    /// Getter only: the deserializer adds entries to this one list, so it is never null and a
    /// message with no entries leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildAttackedValue> _top10 = new global::System.Collections.Generic.List<GuildAttackedValue>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"top10", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildAttackedValue> top10
    {
      get { return _top10; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
