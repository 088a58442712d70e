/*
 * Pairs a production ID (tag 1, varint long) with a repeated list of BuildInfo records (tag 2). An
 * ID of 0 is not written, and the list can only be filled in place because its property has no
 * setter.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"InProdutionTech")]
  public partial class InProdutionTech : global::ProtoBuf.IExtensible
  {
    private long _producID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"producID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long producID
    {
      get { return _producID; }
      set { _producID = value; }
    }

    /// <summary>
    /// The element type is BuildInfo. Each element is written as a separate tag 2 entry, and
    /// deserialization appends entries to this instance instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildInfo> _technologyInfos = new global::System.Collections.Generic.List<BuildInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"technologyInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildInfo> technologyInfos
    {
      get { return _technologyInfos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
