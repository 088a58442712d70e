/*
 * Mother ship state message under protobuf-net tags 1 to 8. It combines an ID and uID, a status
 * enum, repeated equipment and skill entries, two time counts and an optional Energy. The nested
 * MotherShipEquipInfo, MotherShipSkillInfo and Energy messages are written as length-prefixed
 * sub-messages. MotherShipRep carries one of these as its motherShipInfo field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"MotherShipInfo")]
  public class MotherShipInfo : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private long _uID = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// MotherShipStatus.All is both the initial value and the DefaultValue. That status is
    /// therefore never written, and an absent tag 3 reads back as All.
    /// </summary>
    private MotherShipStatus _status = MotherShipStatus.All;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MotherShipStatus.All)]
    public MotherShipStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// These get-only lists are created with the object and are never null. Decoding appends each
    /// tag 4 entry in wire order, and decoding again into the same instance adds entries to the
    /// ones already there.
    /// </summary>
    private readonly List<MotherShipEquipInfo> _equip = new List<MotherShipEquipInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name = "equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MotherShipEquipInfo> equip
    {
      get { return _equip; }
    }
    /// <summary>
    /// Follows the same list rules as equip, under tag 5.
    /// </summary>
    private readonly List<MotherShipSkillInfo> _skill = new List<MotherShipSkillInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name = "skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MotherShipSkillInfo> skill
    {
      get { return _skill; }
    }

    /// <summary>
    /// leftTime and totalTime are plain ints, and this class enforces no link between them. A zero
    /// in either is not sent and reads back as zero.
    /// </summary>
    private int _leftTime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }

    private int _totalTime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
