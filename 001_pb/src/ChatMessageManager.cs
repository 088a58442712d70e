/*
 * Collects chat messages into one shared static list and passes each one to a single optional
 * callback. A message can arrive as packet bytes through the Messenger listener that Init
 * registers, or be handed in already decoded.
 */
using System.Collections.Generic;
using ProtoBuf;
using pb;
using UnityEngine;


public static class ChatMessageManager
{

	public delegate void OnGetChatMessage(MessageInfo chatmsg);

	public static OnGetChatMessage onGetChatMessage;

	public static List<MessageInfo> chatMsgs = new List<MessageInfo>();

	public static void Init()
	{
		chatMsgs.Clear();
		Messenger.AddListener<byte[]>(PacketID.PACKET_CHAT_SEND_REP, GetChatMessage);
	}

    private static void GetChatMessage(byte[] bytes)
	{
        MessageInfo chatmsg = NetService.ProtoDeserialize<MessageInfo>(bytes);
		chatMsgs.Add(chatmsg);
		// The callback runs only after the message is added, so a handler already finds it at the
		// end of chatMsgs.
		if (onGetChatMessage!=null) {
			onGetChatMessage(chatmsg);
		}
	}

    public static void GetChatMessage(MessageInfo cm)
    {
        chatMsgs.Add(cm);
        if (onGetChatMessage != null) {
                onGetChatMessage(cm);
        }
        
    }
}
