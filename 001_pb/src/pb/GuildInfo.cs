/*
 * Describes one guild as a flat message of eleven optional fields. They are a 64-bit uID; the text
 * fields name, chairman, aim and brief; the integers level, memnum, memlimit, rank and
 * combatPower; and an isApply flag. GuildInfoList carries a page of these, and GuildInviteInfo
 * nests one per invite. Fields at their defaults (0, false, the empty string) are not written, so
 * readers get those defaults back for both zero and missing values.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildInfo")]
  public partial class GuildInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written as a varint. Field numbers 1 to 11 are taken, so a new member needs the next free
    /// number and none of these numbers may be reused.
    /// </summary>
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _chairman = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"chairman", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chairman
    {
      get { return _chairman; }
      set { _chairman = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// The member count and member limit are independent ints. This class does not check that
    /// memnum stays at or below memlimit, so callers that rely on that must check it themselves.
    /// </summary>
    private int _memnum;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"memnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int memnum
    {
      get { return _memnum; }
      set { _memnum = value; }
    }

    private int _memlimit;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"memlimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int memlimit
    {
      get { return _memlimit; }
      set { _memlimit = value; }
    }

    /// <summary>
    /// 0 is the default and is dropped on write, so a rank of 0 cannot be told apart from no rank.
    /// </summary>
    private int _rank;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private int _combatPower;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"combatPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combatPower
    {
      get { return _combatPower; }
      set { _combatPower = value; }
    }

    /// <summary>
    /// false matches the default, so only true is written, and a sender that omits field 9 reads as
    /// false.
    /// </summary>
    private bool _isApply;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"isApply", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isApply
    {
      get { return _isApply; }
      set { _isApply = value; }
    }

    /// <summary>
    /// Text fields 10 and 11 start as empty strings to match their defaults. A fresh instance reads
    /// them as empty rather than null and sends neither until they hold text.
    /// </summary>
    private string _aim = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"aim", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string aim
    {
      get { return _aim; }
      set { _aim = value; }
    }

    private string _brief = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"brief", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string brief
    {
      get { return _brief; }
      set { _brief = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
