/*
 * Mail body message made of a MailType, a text message and an optional ReportInfo under
 * protobuf-net tags 1 to 3. Each field is skipped on write when it equals its default. So a
 * Mail-type body with empty text and no report encodes as nothing.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"MailContent")]
  public class MailContent : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MailType.Mail is both the initial value and the DefaultValue, so a reader that finds no tag
    /// 1 keeps Mail. Any other value is written as a varint of its underlying number.
    /// </summary>
    private MailType _type = MailType.Mail;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MailType.Mail)]
    public MailType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _message = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    private ReportInfo _reportInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "reportInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
