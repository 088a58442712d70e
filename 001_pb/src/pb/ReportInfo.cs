/*
 * Report message under protobuf-net tags 1 to 10. It holds two party name strings, a level, an
 * optional Point, a win flag, repeated drop and lost lists of ObjectInfo, an optional Energy, an
 * exp amount and an optional BattleContent. MailContent embeds it as its reportInfo field. Nested
 * messages are written only when non-null and lists only when non-empty, so a reader must allow
 * for a null Point, Energy and BattleContent and for empty lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ReportInfo")]
  public class ReportInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both name fields start as empty strings. An empty name counts as the default and is not
    /// sent.
    /// </summary>
    private string _attacker = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string attacker
    {
      get { return _attacker; }
      set { _attacker = value; }
    }

    private string _victim = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "victim", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string victim
    {
      get { return _victim; }
      set { _victim = value; }
    }

    private int _level = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// False is the default, so a loss sends no tag 5 and reads back as false.
    /// </summary>
    private bool _isWin;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWin
    {
      get { return _isWin; }
      set { _isWin = value; }
    }
    /// <summary>
    /// Each ObjectInfo is its own tag 6 sub-message, and decoding appends to this get-only list.
    /// Two drops with the same ID stay as two entries, since nothing here merges them.
    /// </summary>
    private readonly List<ObjectInfo> _dropItems = new List<ObjectInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name = "dropItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ObjectInfo> dropItems
    {
      get { return _dropItems; }
    }

    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    private int _exp = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// Follows the same list rules as dropItems, under tag 9. Both lists use ObjectInfo, so on the
    /// wire they differ only by tag.
    /// </summary>
    private readonly List<ObjectInfo> _lostWarships = new List<ObjectInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name = "lostWarships", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ObjectInfo> lostWarships
    {
      get { return _lostWarships; }
    }

    /// <summary>
    /// The same BattleContent type that BattleCardRep carries under its tag 3; here it sits under
    /// tag 10.
    /// </summary>
    private BattleContent _battleContent = null;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "battleContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BattleContent))]
    public BattleContent battleContent
    {
      get { return _battleContent; }
      set { _battleContent = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
