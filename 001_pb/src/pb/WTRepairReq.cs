/*
 * A request with a long uID and two flags, isDiamond and isAll, as optional protobuf-net fields 1
 * to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"WTRepairReq")]
  public partial class WTRepairReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A uID of 0 is omitted and reads back as 0.
    /// </summary>
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// Both flags default to false and are written only when true. A request with neither flag set
    /// serialises to just the uID field, or to nothing at all if uID is also 0.
    /// </summary>
    private bool _isDiamond;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isDiamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isDiamond
    {
      get { return _isDiamond; }
      set { _isDiamond = value; }
    }

    private bool _isAll;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isAll
    {
      get { return _isAll; }
      set { _isAll = value; }
    }

    /// <summary>
    /// Holds fields this class does not recognise, so they are written back out on
    /// re-serialisation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
