/*
 * Wraps a single page number as a protobuf-net message: currPage is field 1, and any unknown
 * fields read from the wire are kept in extensionObject so they are written out again.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"PageTurnReq")]
  public partial class PageTurnReq : global::ProtoBuf.IExtensible
  {
    private int _currPage;
    /// <summary>
    /// TwosComplement writes a plain varint, so page 0 counts as the default and is omitted, and a
    /// negative page would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"currPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currPage
    {
      get { return _currPage; }
      set { _currPage = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
