/*
 * Resource amounts: four long quantities and one int under tags 1 to 5, each optional and encoded
 * by protobuf-net as a TwosComplement varint. Amounts of zero are not written, so an Energy with
 * every member at zero serializes to no bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"Energy")]
  public class Energy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declared long, so a value such as 3000000000, above int.MaxValue of 2147483647, still
    /// round-trips through this class. Its varint takes five bytes.
    /// </summary>
    private long _gold = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    private long _silicate = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "silicate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long silicate
    {
      get { return _silicate; }
      set { _silicate = value; }
    }

    private long _crystal = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long crystal
    {
      get { return _crystal; }
      set { _crystal = value; }
    }

    private long _uranium = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "uranium", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long uranium
    {
      get { return _uranium; }
      set { _uranium = value; }
    }

    /// <summary>
    /// This is the only int member here, while the four amounts above are long. Its default of 0 is
    /// likewise omitted when writing.
    /// </summary>
    private int _needBadge = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "needBadge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int needBadge
    {
      get { return _needBadge; }
      set { _needBadge = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
