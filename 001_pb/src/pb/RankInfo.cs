/*
 * Bundles one ranking: which RankType it is, the caller's own PlayerRecord, and a list of
 * PlayerRecord rows, at tags 1 to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"RankInfo")]
  public partial class RankInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Initialised to COMBAT_POWER_TYPE, the same as its DefaultValue, so that type is never sent
    /// and a reader assumes it when field 1 is absent.
    /// </summary>
    private RankType _type = RankType.COMBAT_POWER_TYPE;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RankType.COMBAT_POWER_TYPE)]
    public RankType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Null when not set, because null members are skipped on write; receivers must handle a
    /// missing own record.
    /// </summary>
    private PlayerRecord _myRecord = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"myRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PlayerRecord))]
    public PlayerRecord myRecord
    {
      get { return _myRecord; }
      set { _myRecord = value; }
    }

    /// <summary>
    /// A getter-only list that is filled by Add or by deserialisation, which appends. Nothing in
    /// this class limits how many rows it holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerRecord> _top20Recods = new global::System.Collections.Generic.List<PlayerRecord>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"top20Recods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerRecord> top20Recods
    {
      get { return _top20Recods; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
