/*
 * Defines a request message that carries one name string under field number 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildAddSearchReq")]
  public partial class GuildAddSearchReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts empty to match the declared default. An empty name is not written, so the receiver
    /// cannot tell it from a missing name.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
