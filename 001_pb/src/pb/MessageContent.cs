/*
 * Serializes a chat message body as an enum varint (tag 1), a UTF-8 string (tag 2) and a nested
 * ReportInfo (tag 3). No code here links contentType to which of msg or reportInfo is filled, so
 * any combination can be sent and received.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// Body of a chat message: plain text, a battle report or an achievement. MessageContentType.MSG_CONTENT_TYPE_STR is the declared default and is not sent.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"MessageContent")]
  public partial class MessageContent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The initializer and DefaultValue must name the same enum member. If they differed, an unset
    /// field would serialize one value and deserialize as another.
    /// </summary>
    private MessageContentType _contentType = MessageContentType.MSG_CONTENT_TYPE_STR;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"contentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MessageContentType.MSG_CONTENT_TYPE_STR)]
    public MessageContentType contentType
    {
      get { return _contentType; }
      set { _contentType = value; }
    }

    /// <summary>
    /// The text starts as string.Empty. An empty msg is not written and a reader without tag 2 gets
    /// string.Empty back.
    /// </summary>
    private string _msg = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    /// <summary>
    /// The ReportInfo is null unless assigned and is omitted while null, so a plain text message
    /// normally carries no tag 3.
    /// </summary>
    private ReportInfo _reportInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"reportInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ReportInfo))]
    public ReportInfo reportInfo
    {
      get { return _reportInfo; }
      set { _reportInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
