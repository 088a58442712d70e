/*
 * Wraps a repeated list of Server messages at tag 1; an empty list writes no bytes for that field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"ServerList")]
  public partial class ServerList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and getter-only, so it is never null; callers add to it, and deserialisation
    /// appends each decoded Server in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Server> _servers = new global::System.Collections.Generic.List<Server>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"servers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Server> servers
    {
      get { return _servers; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
