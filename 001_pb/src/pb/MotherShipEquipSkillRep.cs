/*
 * Defines a reply with a success flag (tag 1) and two optional nested messages: equipment info
 * (tag 2) and skill info (tag 3). Each nested message stays null unless set and is omitted while
 * null, so a receiver may find either, both or neither present. Nothing here ties their presence
 * to isSuccess.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// Reply to a mothership equipment or skill change: the changed equipment or skill when isSuccess is true.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"MotherShipEquipSkillRep")]
  public partial class MotherShipEquipSkillRep : global::ProtoBuf.IExtensible
  {
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    /// <summary>
    /// The equipment message is null by default and is left out while null.
    /// </summary>
    private MotherShipEquipInfo _motherShipEquipInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"motherShipEquipInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MotherShipEquipInfo))]
    public MotherShipEquipInfo motherShipEquipInfo
    {
      get { return _motherShipEquipInfo; }
      set { _motherShipEquipInfo = value; }
    }

    /// <summary>
    /// The skill message is null by default and is serialized separately from the equipment field
    /// under tag 3.
    /// </summary>
    private MotherShipSkillInfo _motherShipSkillInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"motherShipSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MotherShipSkillInfo))]
    public MotherShipSkillInfo motherShipSkillInfo
    {
      get { return _motherShipSkillInfo; }
      set { _motherShipSkillInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
