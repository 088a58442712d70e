/*
 * Defines a protobuf-net message of three ints at fields 1 to 3, a repeated RewardInfo list at
 * field 4 and a single RewardInfo at field 5. The list is created with the object and exposed
 * without a setter, so decoding adds to that same list.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"DailyReward")]
  public partial class DailyReward : global::ProtoBuf.IExtensible
  {
    private int _currIndex;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"currIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currIndex
    {
      get { return _currIndex; }
      set { _currIndex = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private int _total;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total
    {
      get { return _total; }
      set { _total = value; }
    }

    /// <summary>
    /// Readonly, so the reference never changes; when the list has no elements, field 4 contributes
    /// no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RewardInfo> _rewardInfos = new global::System.Collections.Generic.List<RewardInfo>();
    /// <summary>
    /// Each element is written as its own field 4 entry, a tag plus a length-prefixed RewardInfo,
    /// so three rewards produce three entries. Deserializing into an existing instance appends to
    /// whatever the list already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"rewardInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RewardInfo> rewardInfos
    {
      get { return _rewardInfos; }
    }

    /// <summary>
    /// Separate from the list: null unless it is set or read from field 5.
    /// </summary>
    private RewardInfo _cycleReward = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"cycleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(RewardInfo))]
    public RewardInfo cycleReward
    {
      get { return _cycleReward; }
      set { _cycleReward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
