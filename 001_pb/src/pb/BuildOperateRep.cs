/*
 * Defines a protobuf-net message pairing a success flag at field 1 with an optional BuildInfo at
 * field 2 and a long at field 22. The properties only read and write their backing fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BuildOperateRep")]
  public partial class BuildOperateRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    private BuildInfo _buildInfo = null;
    /// <summary>
    /// A null value is skipped on write; when present, the BuildInfo is written as a
    /// length-prefixed submessage holding only its non-default fields.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"buildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BuildInfo))]
    public BuildInfo buildInfo
    {
      get { return _buildInfo; }
      set { _buildInfo = value; }
    }

    private long _producID;
    /// <summary>
    /// The tag bytes for field 22 are 0xB0 0x01; a value of 5 then adds one byte, so the whole
    /// field costs three bytes.
    /// </summary>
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
