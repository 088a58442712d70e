/*
 * Minimal reply message with one optional success flag under protobuf-net tag 1. False equals its
 * DefaultValue and is not written, so a false reply encodes as an empty message, and a reader sees
 * false when the field is absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"CommonRep")]
  public class CommonRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
