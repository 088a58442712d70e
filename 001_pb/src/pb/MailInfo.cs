/*
 * Mail header message under protobuf-net tags 1 to 7: a long uID, sender, recipient and subject
 * strings, an optional nested MailContent, a new flag and a time string. Strings start as empty
 * rather than null. An empty string equals its DefaultValue("") and is omitted, so it reads back
 * as empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"MailInfo")]
  public class MailInfo : global::ProtoBuf.IExtensible
  {
    private long _uID = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// The setter accepts null. protobuf-net does not write a null string, so the receiver gets the
    /// empty initial value back.
    /// </summary>
    private string _sender = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string sender
    {
      get { return _sender; }
      set { _sender = value; }
    }

    private string _recipient = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "recipient", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string recipient
    {
      get { return _recipient; }
      set { _recipient = value; }
    }

    private string _subject = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string subject
    {
      get { return _subject; }
      set { _subject = value; }
    }

    /// <summary>
    /// Null unless set. When present it is written as a length-prefixed sub-message under tag 5,
    /// and a reader creates the MailContent when that tag appears.
    /// </summary>
    private MailContent _mailContent = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "mailContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MailContent))]
    public MailContent mailContent
    {
      get { return _mailContent; }
      set { _mailContent = value; }
    }

    private bool _isNew;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "isNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool isNew
    {
      get { return _isNew; }
      set { _isNew = value; }
    }

    /// <summary>
    /// Stored as a string, so its text is whatever the sender put in; nothing in this class parses
    /// or checks it.
    /// </summary>
    private string _time = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
