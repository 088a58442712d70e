/*
 * Five integer stat bonuses encoded by protobuf-net under tags 7 to 11. Each is an optional
 * TwosComplement varint whose default is 0, so an unset bonus and a zero bonus look the same on
 * the wire and both read back as 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"Buff")]
  public class Buff : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag numbers start at 7 in this class. The tag, not the declaration order or the property
    /// name, identifies each field to a peer, so renumbering breaks compatibility with data already
    /// encoded.
    /// </summary>
    private int _addHP = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "addHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addHP
    {
      get { return _addHP; }
      set { _addHP = value; }
    }

    /// <summary>
    /// A negative bonus is valid for int, but under TwosComplement it encodes as a ten-byte varint.
    /// </summary>
    private int _addHit = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "addHit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int addHit
    {
      get { return _addHit; }
      set { _addHit = value; }
    }

    private int _addCrit = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "addCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int addCrit
    {
      get { return _addCrit; }
      set { _addCrit = value; }
    }

    private int _addDodge = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "addDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int addDodge
    {
      get { return _addDodge; }
      set { _addDodge = value; }
    }

    private int _addTough = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "addTough", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int addTough
    {
      get { return _addTough; }
      set { _addTough = value; }
    }

    /// <summary>
    /// Holds any fields that arrive while reading with tags outside 7 to 11.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
