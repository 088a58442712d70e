/*
 * Defines a protobuf-net message with a success flag at field 1 and an optional nested CollectInfo
 * at field 2. Both are skipped on write while they hold false or null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"CollectUpdateRep")]
  public partial class CollectUpdateRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    private CollectInfo _collectInfo = null;
    /// <summary>
    /// A non-null CollectInfo is always written, with its own defaults omitted; an all-default one
    /// still appears as field 2 with length zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"collectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(CollectInfo))]
    public CollectInfo collectInfo
    {
      get { return _collectInfo; }
      set { _collectInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
