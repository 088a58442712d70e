/*
 * Sends one integer day under field number 1 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// Request to claim the sign-in or daily reward of the given day.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GetRewardReq")]
  public partial class GetRewardReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Day 0 equals the default and is not written, so a receiver reads 0 whether or not it was
    /// sent. No range check is made here.
    /// </summary>
    private int _day;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
