/*
 * Holds a list of ObjectInfo rewards and a flag for whether they were received, as protobuf-net
 * fields 1 and 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"RewardInfo")]
  public partial class RewardInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field: deserialising into a reused instance appends to the existing entries, so
    /// clear the list first when reusing an instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ObjectInfo> _rewards = new global::System.Collections.Generic.List<ObjectInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ObjectInfo> rewards
    {
      get { return _rewards; }
    }

    /// <summary>
    /// False is omitted on the wire; only a received reward writes field 2.
    /// </summary>
    private bool _received;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"received", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool received
    {
      get { return _received; }
      set { _received = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
