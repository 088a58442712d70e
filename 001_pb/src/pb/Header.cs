/*
 * Defines a two-field protobuf-net message that carries a packet ID and a packet size, both
 * written as varints under tags 1 and 2. Fields read from the wire that this class does not
 * declare are kept in the extension object and written out again.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"Header")]
  public partial class Header : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A packet ID of 0 equals the declared default, so it is left out when serialized and reads
    /// back as 0. A negative ID is written in the ten-byte varint form.
    /// </summary>
    private int _packetID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"packetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int packetID
    {
      get { return _packetID; }
      set { _packetID = value; }
    }

    private int _packetSize;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"packetSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int packetSize
    {
      get { return _packetSize; }
      set { _packetSize = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created only when createIfMissing is true, so a message with no
    /// unknown fields keeps it null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
