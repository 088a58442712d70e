/*
 * Defines a reply that carries a success flag, one nested ItemInfo and a production ID under tags
 * 1, 2 and 22. Each field is optional: zero, false or null values are not written and come back as
 * those same defaults.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ItemBuildFinishRep")]
  public partial class ItemBuildFinishRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    /// <summary>
    /// The ItemInfo stays null unless it is assigned, and it is omitted from the payload while
    /// null.
    /// </summary>
    private ItemInfo _itemInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ItemInfo))]
    public ItemInfo itemInfo
    {
      get { return _itemInfo; }
      set { _itemInfo = value; }
    }

    /// <summary>
    /// This field uses tag 22, not 3, so peers must agree on 22 for the value to land here. The key
    /// is 22 shifted left by 3 bits, which is 176; that is at least 128, so the key takes two
    /// varint bytes instead of one.
    /// </summary>
    private long _producID;
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"producID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long producID
    {
      get { return _producID; }
      set { _producID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
