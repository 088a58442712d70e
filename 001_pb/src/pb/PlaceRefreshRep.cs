/*
 * Reply carrying a success flag and a list of PlaceInfo entries; when the reply is decoded,
 * placeInfo is filled in wire order.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"PlaceRefreshRep")]
  public partial class PlaceRefreshRep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// False is the default and is not written, so a reply with no field 1 decodes as failure.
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
    /// Repeated field 2: each PlaceInfo is written as its own length-prefixed entry, and reading
    /// into an existing instance appends to what the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlaceInfo> _placeInfo = new global::System.Collections.Generic.List<PlaceInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"placeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlaceInfo> placeInfo
    {
      get { return _placeInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
