/*
 * Defines one entry of DetectInfo.formationInfos, made of three integers: loc, shipID and
 * shipCount, under field numbers 1 to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"FormationInfo")]
  public partial class FormationInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Any of these three values at 0 is left out on write and restored as 0, so a zero entry looks
    /// the same as a missing one.
    /// </summary>
    private int _loc;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"loc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loc
    {
      get { return _loc; }
      set { _loc = value; }
    }

    private int _shipID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipID
    {
      get { return _shipID; }
      set { _shipID = value; }
    }

    /// <summary>
    /// Encoded as a varint with no range check here. A negative count is carried as it is and takes
    /// ten bytes.
    /// </summary>
    private int _shipCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"shipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipCount
    {
      get { return _shipCount; }
      set { _shipCount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
