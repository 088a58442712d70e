/*
 * A request with a long uID and an int buildID at tags 1 and 2, plus a store for unknown fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WarShipBuildCancelReq")]
  public partial class WarShipBuildCancelReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// uID is a 64-bit long and buildID a 32-bit int; both are varints, so a 0 in either is
    /// omitted.
    /// </summary>
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// TwosComplement sign-extends a negative buildID to 64 bits, so such a value would take ten
    /// bytes on the wire.
    /// </summary>
    private int _buildID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"buildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buildID
    {
      get { return _buildID; }
      set { _buildID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
