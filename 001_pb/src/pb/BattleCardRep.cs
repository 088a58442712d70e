/*
 * Reply message holding a success flag, an integer ID and two optional nested messages,
 * BattleContent and BattleReward, encoded by protobuf-net under tags 1 to 4. Scalar members that
 * equal their [DefaultValue] are not written, and null nested references are not written either. A
 * reader therefore gets false, 0 or null back for anything the sender left unset.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleCardRep")]
  public class BattleCardRep : global::ProtoBuf.IExtensible
  {
    private bool _isSucceed;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isSucceed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSucceed
    {
      get { return _isSucceed; }
      set { _isSucceed = value; }
    }

    private int _ID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Null until set or read from the wire, so callers need a null check before using it.
    /// </summary>
    private BattleContent _battleContent = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BattleContent))]
    public BattleContent battleContent
    {
      get { return _battleContent; }
      set { _battleContent = value; }
    }

    private BattleReward _battleReward = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BattleReward))]
    public BattleReward battleReward
    {
      get { return _battleReward; }
      set { _battleReward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields with tags this class does not declare are kept in extensionObject while reading, so
    /// they come back out on a re-serialize. With createIfMissing false the result can be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
