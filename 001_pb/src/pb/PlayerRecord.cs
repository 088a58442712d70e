/*
 * One row of a ranking: position, score, name, a sex flag, level, vip level and union, as optional
 * protobuf-net fields 1 to 7. Fields equal to their defaults (0, false or "") are not written, so
 * a player with an empty union sends nothing for tag 7. RankInfo uses this type both for the
 * caller's own row and for the list of top rows.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"PlayerRecord")]
  public partial class PlayerRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Position and score are separate fields. A rank of 0 is omitted and reads back as 0, so 0
    /// cannot be told apart from an unset rank.
    /// </summary>
    private int _rank;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private int _rankValue;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rankValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankValue
    {
      get { return _rankValue; }
      set { _rankValue = value; }
    }

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// False is the default and is omitted; only true appears on the wire.
    /// </summary>
    private bool _isMale;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMale
    {
      get { return _isMale; }
      set { _isMale = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _vipLevel;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    /// <summary>
    /// Defaults to string.Empty, so setting union to "" removes field 7 from the output.
    /// </summary>
    private string _union = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string union
    {
      get { return _union; }
      set { _union = value; }
    }

    /// <summary>
    /// Keeps unrecognised fields read from the wire so that re-serialising this record does not
    /// drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
