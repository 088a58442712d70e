/*
 * Declares a protobuf-net message with two optional integer fields, ID and Score, and an extension
 * store for fields not declared here.
 */
using System; using ProtoBuf;
namespace pb {
  [Serializable]
  [ProtoBuf.ProtoContractAttribute(Name="Card")]
  public class Card : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    private int _ID = default(int);
    /// <summary>
    /// Field 1 is written as a varint, and since its default is 0, a zero ID is left out when
    /// serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Score = default(int);
    /// <summary>
    /// Field 2 uses the same encoding, so a negative Score takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Score
    {
      get { return _Score; }
      set { _Score = value; }
    }
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
