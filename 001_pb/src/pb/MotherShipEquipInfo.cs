/*
 * Equipment entry message under protobuf-net tags 1 to 7: an int ID and level, a long uID, a buff
 * value, an unlocked flag and two tech point counts. Every member is optional with a zero or false
 * default, and members at that default are left out when writing. MotherShipInfo carries a list of
 * these in its equip field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"MotherShipEquipInfo")]
  public class MotherShipEquipInfo : global::ProtoBuf.IExtensible
  {
    private int _ID = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Held as long, while ID is int. They are separate fields under tags 2 and 1, and nothing in
    /// this class ties one to the other.
    /// </summary>
    private long _uID = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private int _level = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _buffValue = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "buffValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffValue
    {
      get { return _buffValue; }
      set { _buffValue = value; }
    }

    /// <summary>
    /// A locked entry (false) sends no tag 5 at all, and the reader restores false from the field's
    /// zero initial state.
    /// </summary>
    private bool _isUnlocked;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "isUnlocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isUnlocked
    {
      get { return _isUnlocked; }
      set { _isUnlocked = value; }
    }

    /// <summary>
    /// needTechPoint and techPoint are independent tags 6 and 7. This class neither compares nor
    /// clamps them, so either may exceed the other.
    /// </summary>
    private int _needTechPoint = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "needTechPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int needTechPoint
    {
      get { return _needTechPoint; }
      set { _needTechPoint = value; }
    }

    private int _techPoint = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "techPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int techPoint
    {
      get { return _techPoint; }
      set { _techPoint = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
