/*
 * Pairs a map Point with a list of FormationInfo entries as protobuf-net fields 1 and 2. Peers
 * match members by tag number, not by property name, so the tags must not be renumbered unless
 * every peer changes with them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"PlaceAttackReq")]
  public partial class PlaceAttackReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until set; protobuf-net skips a null member when writing, so a reader also gets null
    /// and must check for it.
    /// </summary>
    private Point _point = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Getter-only and created once, so it is never null; callers fill it with Add, and
    /// deserialising appends the repeated entries to it instead of replacing the list.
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
