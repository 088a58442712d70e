/*
 * Reply to a reputation purchase: a success flag plus the resulting reputation, its limit and its
 * level, as optional fields at tags 1 to 4. The three ints are independent values; this class does
 * not clamp reputation to limitReputation.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ReputationBuyRep")]
  public partial class ReputationBuyRep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A missing field 1 decodes as false, so a peer that omits it reports failure.
    /// </summary>
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    /// <summary>
    /// Zero values of reputation, limitReputation and reputationLevel are not written; for example,
    /// a reply with reputation 0 carries no field 2 at all.
    /// </summary>
    private int _reputation;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }

    private int _limitReputation;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"limitReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitReputation
    {
      get { return _limitReputation; }
      set { _limitReputation = value; }
    }

    private int _reputationLevel;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"reputationLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reputationLevel
    {
      get { return _reputationLevel; }
      set { _reputationLevel = value; }
    }

    /// <summary>
    /// Stores fields this class does not recognise so that they survive being decoded and encoded
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
