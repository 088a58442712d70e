/*
 * Defines a request carrying an int ID, a long uID and an int count under tags 1 to 3, all as
 * varints. Zero values match the defaults and are not written, so an all-zero request serializes
 * to an empty payload.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ItemBuildReq")]
  public partial class ItemBuildReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The ID is an int, while uID on the next field is a long. The two are separate fields with
    /// different ranges.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// No range check is applied to count here. Under TwosComplement a negative count such as -1 is
    /// encoded as a ten-byte varint.
    /// </summary>
    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
