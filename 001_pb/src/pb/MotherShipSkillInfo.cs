/*
 * Defines a two-field message holding a skill ID (tag 1, varint int) and an unlocked flag (tag 2).
 * An ID of 0 and a false flag are the defaults and are not written, so a locked skill with ID 0
 * serializes to zero bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// One mothership skill slot: the skill ID and whether it is unlocked.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"MotherShipSkillInfo")]
  public partial class MotherShipSkillInfo : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Only true is written. A reader that receives no tag 2 sees false.
    /// </summary>
    private bool _isUnlocked;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isUnlocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool isUnlocked
    {
      get { return _isUnlocked; }
      set { _isUnlocked = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
