/*
 * Serializes a chat message as a channel enum (tag 1), two nested ChaterInfo records for sender
 * and recipient (tags 2 and 3) and a nested MessageContent (tag 4). The nested fields start null
 * and are left out while null, so any of them can be missing on the receiving side.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  /// <summary>
  /// A chat message: its channel, who sent it, who receives it (whispers) and its content.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"MessageInfo")]
  public partial class MessageInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The whisper member is both the initial value and the declared default. A whisper message
    /// therefore writes no tag 1, and a message received without tag 1 reads as a whisper.
    /// </summary>
    private MessageType _type = MessageType.MSG_CHAT_TYPE_WHISPER;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MessageType.MSG_CHAT_TYPE_WHISPER)]
    public MessageType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// The sender is null until assigned; a null sender is not serialized and reads back as null.
    /// </summary>
    private ChaterInfo _sender = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ChaterInfo))]
    public ChaterInfo sender
    {
      get { return _sender; }
      set { _sender = value; }
    }

    /// <summary>
    /// The recipient uses the same ChaterInfo type as sender under its own tag 3. It may be null,
    /// in which case nothing is written for it.
    /// </summary>
    private ChaterInfo _recipient = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"recipient", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ChaterInfo))]
    public ChaterInfo recipient
    {
      get { return _recipient; }
      set { _recipient = value; }
    }

    /// <summary>
    /// The MessageContent is null unless set. Readers must check it for null before reading
    /// contentType or msg from it.
    /// </summary>
    private MessageContent _messageContent = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"messageContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MessageContent))]
    public MessageContent messageContent
    {
      get { return _messageContent; }
      set { _messageContent = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
