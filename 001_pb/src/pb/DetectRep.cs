/*
 * Defines a reply that pairs a success flag with an optional DetectInfo record.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"DetectRep")]
  public partial class DetectRep : global::ProtoBuf.IExtensible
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
    /// Left null when the reply carries no record. A decoded reply that holds only the flag has no
    /// detect data, so callers must check for null.
    /// </summary>
    private DetectInfo _detectInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"detectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(DetectInfo))]
    public DetectInfo detectInfo
    {
      get { return _detectInfo; }
      set { _detectInfo = value; }
    }

    /// <summary>
    /// Keeps fields read from the wire that this class has no member for. GetExtensionObject
    /// creates it only when createIfMissing is true, so a decode followed by a re-encode carries
    /// those fields through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
