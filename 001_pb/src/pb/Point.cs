/*
 * Two-int coordinate message with x and y under protobuf-net tags 1 and 2, used by BattleReward
 * and ReportInfo. Zero coordinates are omitted, so a point at 0,0 encodes as empty. Negative
 * coordinates are allowed, but each costs ten bytes as a TwosComplement varint.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"Point")]
  public class Point : global::ProtoBuf.IExtensible
  {
    private int _x = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    private int _y = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
