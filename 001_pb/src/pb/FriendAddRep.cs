/*
 * Defines a reply that pairs an isSucceed flag with an optional FriendInfo record.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"FriendAddRep")]
  public partial class FriendAddRep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// false equals the default and is not written, so a reply without this field decodes with
    /// isSucceed set to false.
    /// </summary>
    private bool _isSucceed;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSucceed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSucceed
    {
      get { return _isSucceed; }
      set { _isSucceed = value; }
    }

    /// <summary>
    /// Null unless it is set or decoded. A null record is not written, so readers must check for
    /// null before using it.
    /// </summary>
    private FriendInfo _friendInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"friendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(FriendInfo))]
    public FriendInfo friendInfo
    {
      get { return _friendInfo; }
      set { _friendInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
