/*
 * Reply message pairing a success flag with an optional MotherShipInfo under protobuf-net tags 1
 * and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"MotherShipRep")]
  public class MotherShipRep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// False equals the default and is omitted, so a failed reply with no info encodes as an empty
    /// message.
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
    /// Null unless tag 2 was present, which this class allows independently of isSuccess. Check for
    /// null before reading it.
    /// </summary>
    private MotherShipInfo _motherShipInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "motherShipInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MotherShipInfo))]
    public MotherShipInfo motherShipInfo
    {
      get { return _motherShipInfo; }
      set { _motherShipInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
