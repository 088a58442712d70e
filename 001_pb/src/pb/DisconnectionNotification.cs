/*
 * Defines a notice message holding an int ID, a bPassive flag, a list of int ids and a connection
 * type. The first three fields are optional and are dropped on write when they hold their
 * defaults. connectionType is marked required and has no DefaultValue attribute.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"DisconnectionNotification")]
  public partial class DisconnectionNotification : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private bool _bPassive;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bPassive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bPassive
    {
      get { return _bPassive; }
      set { _bPassive = value; }
    }

    /// <summary>
    /// A readonly list that decoding fills in place. No packed option is set, so each id is written
    /// with its own field-3 tag and varint.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _idList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> idList
    {
      get { return _idList; }
    }

    /// <summary>
    /// Always sent; CONNECTION_TYPE_GATE is its only value.
    /// </summary>
    private EConnectionType _connectionType = EConnectionType.CONNECTION_TYPE_GATE;
    /// <summary>
    /// Encoded as the enum's integer value in varint form. The field starts at
    /// CONNECTION_TYPE_GATE, so a new instance sends that value unless it is set.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"connectionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EConnectionType connectionType
    {
      get { return _connectionType; }
      set { _connectionType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
