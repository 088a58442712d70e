/*
 * Reply message with a success flag followed by six optional numeric fields in field order 1 to 7;
 * uID and producID are 64-bit and the rest are 32-bit. Unknown fields received with it go to the
 * extension holder and are written back out with the message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WarShipBuildRep")]
  public partial class WarShipBuildRep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 uses the default bool format: a varint 0 or 1. False matches the declared default,
    /// so it is not written and a reader without field 1 sees false.
    /// </summary>
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// leftTime (field 5) and totalTime (field 6) are separate ints, and nothing here keeps one
    /// within the other. For a progress value such as 30 of 120, the caller computes 30 / 120 =
    /// 0.25 itself and must guard against a totalTime of 0.
    /// </summary>
    private int _leftTime;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }

    private int _totalTime;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    /// <summary>
    /// 64-bit field 7. Its tag byte is (7 &lt;&lt; 3) | 0 = 0x38, followed by the varint value; 0
    /// is omitted as the default.
    /// </summary>
    private long _producID;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"producID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
