using UnityEngine;
using pb;

/// <summary>
/// Chat window: lists the messages ChatMessageManager holds and sends what is typed. The channel
/// follows where the window was opened from: a friend or guild member with whisperName set gets a
/// whisper, the guild its own channel, anywhere else the world channel.
/// </summary>
public class ChatPanel : MonoBehaviour
{
	public enum CurrScene
	{
		maincity,
		resource,
		guild,
		friend,
	}

	/// <summary>
	/// Set by the opener before the window loads.
	/// </summary>
	public static CurrScene currscene = CurrScene.maincity;
	/// <summary>
	/// Whisper target, read only when currscene is friend or guild; cleared when the window closes.
	/// </summary>
	public static string whisperName;

	private Transform thisTF;
	private UIInput input;
	private GameObject chatTemp;
	private GameObject chatGrid;
	private UIGrid mGrid;

	void Awake()
	{
		thisTF = transform;
		UIEventListener.Get(thisTF.Find("BtnClose").gameObject).onClick = OnBtnClose;
		UIEventListener.Get(thisTF.Find("BtnSend").gameObject).onClick = OnBtnSend;
		input = thisTF.Find("Input").GetComponent<UIInput>();

		// The template row lives inside the grid and stays hidden; rows are its clones.
		chatTemp = thisTF.Find("Container/Grid/Item").gameObject;
		chatTemp.SetActive(false);
		chatGrid = thisTF.Find("Container/Grid").gameObject;
		mGrid = chatGrid.GetComponent<UIGrid>();
	}

	void Start()
	{
		int count = ChatMessageManager.chatMsgs.Count;
		for (int i = 0; i < count; i++)
		{
			AddChatMessage(ChatMessageManager.chatMsgs[i]);
		}
		ChatMessageManager.onGetChatMessage += AddChatMessage;
	}

	private void AddChatMessage(MessageInfo chatmsg)
	{
		GameObject item = NGUITools.AddChild(chatGrid, chatTemp);
		item.transform.Find("Label").GetComponent<UILabel>().text = GetChatText(chatmsg);
		item.SetActive(true);
		mGrid.repositionNow = true;
	}

	/// <summary>
	/// Same wording and channel colours as the main HUD's last-message line.
	/// </summary>
	private string GetChatText(MessageInfo chatmsg)
	{
		string str;
		if (chatmsg.type == MessageType.MSG_CHAT_TYPE_WHISPER)
		{
			if (chatmsg.sender.name == PlayerData.playerInfo.RoleName)
			{
				str = LangConfig.GetString("L0048", chatmsg.recipient.name);
			}
			else
			{
				str = LangConfig.GetString("L0049", chatmsg.sender.name);
			}
		}
		else
		{
			str = LangConfig.GetString("L0050", chatmsg.sender.name);
		}
		str += " ";
		if (chatmsg.messageContent.contentType == MessageContentType.MSG_CONTENT_TYPE_STR)
		{
			str += chatmsg.messageContent.msg;
		}

		switch (chatmsg.type)
		{
			case MessageType.MSG_CHAT_TYPE_ALL_PLAYER:
				str = string.Format("[ffe2b3]{0}[-]", str);
				break;
			case MessageType.MSG_CHAT_TYPE_GUILD:
				str = string.Format("[6ed4ff]{0}[-]", str);
				break;
			case MessageType.MSG_CHAT_TYPE_WHISPER:
				str = string.Format("[ff6ac3]{0}[-]", str);
				break;
			case MessageType.MSG_CHAT_TYPE_SYSTEM:
				str = string.Format("[ff6b49]{0}[-]", str);
				break;
		}

		if (chatmsg.messageContent.contentType == MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT)
		{
			if (PlayerData.playerInfo.RoleName == chatmsg.messageContent.reportInfo.attacker)
			{
				str += string.Format("[83ff7d]{0}[-]", LangConfig.GetString("L0051", chatmsg.messageContent.reportInfo.victim));
			}
			else
			{
				str += string.Format("[83ff7d]{0}[-]", LangConfig.GetString("L0052", chatmsg.messageContent.reportInfo.attacker));
			}
		}
		return str;
	}

	private void OnBtnSend(GameObject go)
	{
		// An empty line is not sent.
		if (string.IsNullOrEmpty(input.value))
		{
			return;
		}
		MessageInfo info = new MessageInfo();
		info.sender = new ChaterInfo()
		{
			name = PlayerData.playerInfo.RoleName,
			isMale = PlayerData.playerInfo.isMale,
			vipLevel = PlayerData.playerInfo.vipLevel,
			level = PlayerData.playerInfo.level,
			combatPower = PlayerData.playerInfo.combatPower,
			league = string.Empty
		};
		if ((currscene == CurrScene.friend || currscene == CurrScene.guild) && !string.IsNullOrEmpty(whisperName))
		{
			info.type = MessageType.MSG_CHAT_TYPE_WHISPER;
			info.recipient = new ChaterInfo() { name = whisperName };
		}
		else if (currscene == CurrScene.guild)
		{
			info.type = MessageType.MSG_CHAT_TYPE_GUILD;
		}
		else
		{
			info.type = MessageType.MSG_CHAT_TYPE_ALL_PLAYER;
		}
		info.messageContent = new MessageContent();
		info.messageContent.contentType = MessageContentType.MSG_CONTENT_TYPE_STR;
		info.messageContent.msg = input.value;
		// The line is shown when the server sends it back through ChatMessageManager.
		NetService.SendPacket(PacketID.PACKET_CHAT_SEND_REQ, info);
		input.value = string.Empty;
	}

	private void OnBtnClose(GameObject go)
	{
		whisperName = null;
		UIManager.DeleteUI(gameObject);
	}

	void OnDestroy()
	{
		ChatMessageManager.onGetChatMessage -= AddChatMessage;
	}
}
