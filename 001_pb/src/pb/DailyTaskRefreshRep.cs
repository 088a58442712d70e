/*
 * Defines a protobuf-net reply message with a success flag under field 1 and a next refresh time
 * under field 2. The field numbers, not the property names, identify the values on the wire, so
 * the numbers must stay fixed while the names may change.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"DailyTaskRefreshRep")]
  public partial class DailyTaskRefreshRep : global::ProtoBuf.IExtensible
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
    /// Encoded as a plain varint, so a negative value takes ten bytes. A value of 0 matches the
    /// default and is not written.
    /// </summary>
    private int _nextFreshTime;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nextFreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextFreshTime
    {
      get { return _nextFreshTime; }
      set { _nextFreshTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
