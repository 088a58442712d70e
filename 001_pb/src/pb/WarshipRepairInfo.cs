/*
 * Record of a ship uID and ID with a count and two further integers, diamond and gold, in fields 1
 * to 5. Each field is optional and omitted at its default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WarshipRepairInfo")]
  public partial class WarshipRepairInfo : global::ProtoBuf.IExtensible
  {
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// diamond and gold are independent 32-bit varints. A value of 0 equals the default, so it is
    /// not sent and the reader keeps 0.
    /// </summary>
    private int _diamond;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }

    private int _gold;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    /// <summary>
    /// Fields read under numbers other than 1 to 5 are kept here rather than dropped, and the
    /// library writes them out again with the message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
