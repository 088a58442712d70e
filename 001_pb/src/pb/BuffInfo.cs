/*
 * Defines a protobuf-net message of three optional int fields, numbered 1 to 3 and each written as
 * a varint. Each property is a plain wrapper over its backing field. Because of its DefaultValue,
 * a field that still holds 0 is left out of the output.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BuffInfo")]
  public partial class BuffInfo : global::ProtoBuf.IExtensible
  {
    private int _ID;
    /// <summary>
    /// Field 1 as a varint: 0 is skipped, 300 takes two bytes, and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private int _leftTime;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }

    private int _totalTime;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
