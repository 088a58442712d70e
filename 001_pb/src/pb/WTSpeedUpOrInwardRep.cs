/*
 * Reply carrying a success flag, an optional WarshipTeamInfo and MailInfo, and two repeated lists
 * of FormationInfo and WarshipRepairInfo. The nested messages stay null until they are set or
 * decoded. Both lists always exist and are filled by Add or by deserialisation.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WTSpeedUpOrInwardRep")]
  public partial class WTSpeedUpOrInwardRep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A reply without field 1 decodes as false.
    /// </summary>
    private bool _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSuccess
    {
      get { return _isSuccess; }
      set { _isSuccess = value; }
    }

    /// <summary>
    /// Null members are skipped when writing, so warshipTeamInfo and mailInfo may each be null
    /// after decoding and need null checks.
    /// </summary>
    private WarshipTeamInfo _warshipTeamInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"warshipTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(WarshipTeamInfo))]
    public WarshipTeamInfo warshipTeamInfo
    {
      get { return _warshipTeamInfo; }
      set { _warshipTeamInfo = value; }
    }

    private MailInfo _mailInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"mailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MailInfo))]
    public MailInfo mailInfo
    {
      get { return _mailInfo; }
      set { _mailInfo = value; }
    }

    /// <summary>
    /// Getter-only lists: decoding into an existing instance appends to them instead of replacing
    /// their contents.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FormationInfo> _formationInfos = new global::System.Collections.Generic.List<FormationInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"formationInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FormationInfo> formationInfos
    {
      get { return _formationInfos; }
    }

    private readonly global::System.Collections.Generic.List<WarshipRepairInfo> _warshipRepairInfo = new global::System.Collections.Generic.List<WarshipRepairInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"warshipRepairInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarshipRepairInfo> warshipRepairInfo
    {
      get { return _warshipRepairInfo; }
    }

    /// <summary>
    /// Stores fields this class does not recognise, so they survive a decode and encode cycle.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
