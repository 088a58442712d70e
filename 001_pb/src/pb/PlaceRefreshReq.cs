/*
 * A request holding only an optional Point at tag 1; extra fields from other peers are preserved
 * through extensionObject.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"PlaceRefreshReq")]
  public partial class PlaceRefreshReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Left null unless set; a null point is skipped when writing, so the receiver sees null.
    /// </summary>
    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
