/*
 * A request naming which ReputationType to buy, as a single optional enum field at tag 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ReputationBuyReq")]
  public partial class ReputationBuyReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// FIRST_TYPE is both the initializer and the DefaultValue, so a request for FIRST_TYPE sends
    /// an empty body and the receiver still reads FIRST_TYPE.
    /// </summary>
    private ReputationType _type = ReputationType.FIRST_TYPE;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ReputationType.FIRST_TYPE)]
    public ReputationType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
