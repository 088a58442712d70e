/*
 * Defines a protobuf-net message containing one optional long at field 1, encoded as a
 * TwosComplement varint.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"CollectUpdateReq")]
  public partial class CollectUpdateReq : global::ProtoBuf.IExtensible
  {
    private long _uID;
    /// <summary>
    /// 0 is the default and is not written, so a request with uID 0 and no extension data encodes
    /// to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
