/*
 * Request carrying a card battle's ID and the formation sent into it; protobuf-net writes ID as
 * tag 1 and each FormationInfo as its own tag 2 entry.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"BattleCardReq")]
  public partial class BattleCardReq : global::ProtoBuf.IExtensible
  {
    private int _ID;
    /// <summary>
    /// An ID of 0 equals the default and is left off the wire; the reader then sees 0 all the same.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Read-only list: callers fill it with Add, since there is no setter to swap it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FormationInfo> _formationInfos = new global::System.Collections.Generic.List<FormationInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"formationInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FormationInfo> formationInfos
    {
      get { return _formationInfos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
