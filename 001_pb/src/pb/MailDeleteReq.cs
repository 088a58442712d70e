/*
 * Request message listing long uIDs under repeated protobuf-net tag 1. The get-only list is
 * created with the object and filled by appending on read, and an empty list writes no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"MailDeleteReq")]
  public class MailDeleteReq : global::ProtoBuf.IExtensible
  {
    private readonly List<long> _uID = new List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name = "uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<long> uID
    {
      get { return _uID; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
