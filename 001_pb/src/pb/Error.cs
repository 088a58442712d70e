/*
 * Defines a message with an integer msgID under field 1 and a text content under field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"Error")]
  public partial class Error : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A value of 0 equals the default and is left out on write, so a receiver reads 0 either way.
    /// </summary>
    private int _msgID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"msgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int msgID
    {
      get { return _msgID; }
      set { _msgID = value; }
    }

    /// <summary>
    /// Starts as the empty string, which matches the declared default. Empty content is therefore
    /// not written, and it decodes as empty rather than null.
    /// </summary>
    private string _content = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
