/*
 * Defines a reply that carries a success flag, an ItemInfo, a BuffInfo and a production ID under
 * tags 1, 2, 3 and 22. The two nested messages are null until assigned and are left out while
 * null. Tag 22 is not adjacent to the others, so peers must use 22 to match this field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ItemBuildRep")]
  public partial class ItemBuildRep : global::ProtoBuf.IExtensible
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
    /// The ItemInfo is null by default; a reply without tag 2 deserializes with null here.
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
    /// The BuffInfo is set independently of itemInfo. Either one can be null, and a null one is
    /// simply not serialized.
    /// </summary>
    private BuffInfo _buffInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"buffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BuffInfo))]
    public BuffInfo buffInfo
    {
      get { return _buffInfo; }
      set { _buffInfo = value; }
    }

    /// <summary>
    /// The key for tag 22 with varint wire type is 176, which needs two bytes; tags 1 to 15 fit in
    /// one.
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
