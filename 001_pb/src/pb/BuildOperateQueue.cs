/*
 * Defines a protobuf-net message of two optional ints at field numbers 5 and 6, both varints
 * omitted when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BuildOperateQueue")]
  public partial class BuildOperateQueue : global::ProtoBuf.IExtensible
  {
    private int _updateFinishTime;
    /// <summary>
    /// Numbers start at 5; incoming data under any other field number goes to the extension object
    /// instead of being dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"updateFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updateFinishTime
    {
      get { return _updateFinishTime; }
      set { _updateFinishTime = value; }
    }

    private int _totalUpgradeTime;
    /// <summary>
    /// Encoded like field 5; a value such as 3600 takes two varint bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"totalUpgradeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalUpgradeTime
    {
      get { return _totalUpgradeTime; }
      set { _totalUpgradeTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
