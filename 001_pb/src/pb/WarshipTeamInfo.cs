/*
 * Contract for a team record in fields 1 to 9. It holds a uID, a name string, a level, a nested
 * Point, two times, a total, a status enum and a repeated list of nested FormationInfo entries.
 * The scalars and the single nested message can be replaced through setters. The list is created
 * once per instance, and only its contents change.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WarshipTeamInfo")]
  public partial class WarshipTeamInfo : global::ProtoBuf.IExtensible
  {
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// Starts as an empty string, which matches the declared default "". An unset or empty name is
    /// therefore not written and reads back as empty rather than null.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    private int _leftTime;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftTime
    {
      get { return _leftTime; }
      set { _leftTime = value; }
    }

    private int _totalTime;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
    }

    private int _totalSource;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"totalSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalSource
    {
      get { return _totalSource; }
      set { _totalSource = value; }
    }

    /// <summary>
    /// The initial value and the declared default are both MARCH. A status of MARCH is not written,
    /// and a reader without field 8 also yields MARCH. Changing one of the two without the other
    /// would make such records decode to a different status.
    /// </summary>
    private WarshipTeamStatus _status = WarshipTeamStatus.MARCH;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WarshipTeamStatus.MARCH)]
    public WarshipTeamStatus status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Repeated field 9, readonly and never null. Deserialization appends entries to this list, and
    /// callers clear or add rather than assign. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FormationInfo> _formationInfos = new global::System.Collections.Generic.List<FormationInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"formationInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FormationInfo> formationInfos
    {
      get { return _formationInfos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
