/*
 * Defines a request carrying an int ID, a long uID and a long mothership uID under tags 1 to 3,
 * all as varints. Zero values equal the defaults and are not written, so a request that omits a
 * field reads back with 0 there.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// Request to use or reset an equipment or skill (ID, uID) on the mothership motherShipuID.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"MotherShipEquipSkillReq")]
  public partial class MotherShipEquipSkillReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The ID is an int, while the two uIDs are longs. A value of 0 here is dropped from the
    /// payload like any other default.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// This field is separate from uID on tag 2. A value of 0 is not sent, so a receiver cannot
    /// tell 0 from absent.
    /// </summary>
    private long _motherShipuID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"motherShipuID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long motherShipuID
    {
      get { return _motherShipuID; }
      set { _motherShipuID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
