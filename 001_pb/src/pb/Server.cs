/*
 * Describes one server entry, with an ID, a ServerStatus and a name as optional fields 1 to 3;
 * ServerList carries these entries in a list.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"Server")]
  public partial class Server : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An ID of 0 is the default and is not written, so it reads back as 0.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// NewAndHot is both the initial value and the DefaultValue, so a server with that status sends
    /// no field 2 and decodes as NewAndHot.
    /// </summary>
    private ServerStatus _status = ServerStatus.NewAndHot;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ServerStatus.NewAndHot)]
    public ServerStatus status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Empty names are omitted and come back as string.Empty.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
