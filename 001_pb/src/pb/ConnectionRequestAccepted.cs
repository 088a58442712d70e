/*
 * Defines a protobuf-net message with a required enum at field 1 and an optional uint at field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ConnectionRequestAccepted")]
  public partial class ConnectionRequestAccepted : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Always sent; CONNECTION_TYPE_GATE is its only value.
    /// </summary>
    private EConnectionType _connectionType = EConnectionType.CONNECTION_TYPE_GATE;
    /// <summary>
    /// IsRequired with no DefaultValue means field 1 is written on every serialize, even while it
    /// holds its initial value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"connectionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EConnectionType connectionType
    {
      get { return _connectionType; }
      set { _connectionType = value; }
    }

    private uint _remoteGuid;
    /// <summary>
    /// A uint with TwosComplement is a plain varint: values up to 4,294,967,295 take at most five
    /// bytes, and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"remoteGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remoteGuid
    {
      get { return _remoteGuid; }
      set { _remoteGuid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
