/*
 * Pairs a production ID (tag 1, varint long) with the item records in that production (tag 2,
 * repeated). The ID is omitted when it is 0, and the list property has no setter, so callers and
 * the deserializer both fill the single list instance.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"InProdutionItem")]
  public partial class InProdutionItem : global::ProtoBuf.IExtensible
  {
    private long _producID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"producID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long producID
    {
      get { return _producID; }
      set { _producID = value; }
    }

    /// <summary>
    /// Each ItemInfo goes on the wire as its own tag 2 entry. Three entries read back as a list of
    /// three, in the order they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _itemsInProduction = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"itemsInProduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> itemsInProduction
    {
      get { return _itemsInProduction; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
