/*
 * Groups one detection record with five fields numbered 1 to 5: a team string, a nested Energy
 * message, a list of FormationInfo entries and two time values. DetectRep carries this record as
 * its detectInfo field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"DetectInfo")]
  public partial class DetectInfo : global::ProtoBuf.IExtensible
  {
    private string _guardTeam = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guardTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guardTeam
    {
      get { return _guardTeam; }
      set { _guardTeam = value; }
    }

    /// <summary>
    /// Null until it is set or decoded. A null message is not written, so readers must check for
    /// null before using it.
    /// </summary>
    private Energy _energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Energy))]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }

    /// <summary>
    /// The list has no setter, so decoding adds entries to this same list. Callers add to it or
    /// clear it rather than replace it. Each entry is written as its own field-3 record, in list
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FormationInfo> _formationInfos = new global::System.Collections.Generic.List<FormationInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"formationInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FormationInfo> formationInfos
    {
      get { return _formationInfos; }
    }

    private string _detectTime = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"detectTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string detectTime
    {
      get { return _detectTime; }
      set { _detectTime = value; }
    }

    /// <summary>
    /// Time appears twice in this class: as text in field 4 and as an integer here. Nothing in the
    /// class keeps the two in step.
    /// </summary>
    private int _time;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
