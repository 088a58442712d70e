/*
 * Message pairing an integer index with an optional nested RewardInfo.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WeekReward")]
  public partial class WeekReward : global::ProtoBuf.IExtensible
  {
    private int _currIndex;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"currIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currIndex
    {
      get { return _currIndex; }
      set { _currIndex = value; }
    }

    /// <summary>
    /// Field number 4 directly follows field 1; numbers 2 and 3 are not used here. Null means
    /// absent and is not written.
    /// </summary>
    private RewardInfo _rewardInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(RewardInfo))]
    public RewardInfo rewardInfo
    {
      get { return _rewardInfo; }
      set { _rewardInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
