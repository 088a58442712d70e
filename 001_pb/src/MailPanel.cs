using UnityEngine;
using pb;

/// <summary>
/// Mail window with three tabs: the mail list, the battle reports (ReportPage) and the write page.
/// Opened as the Mail scene or as a window over the world map.
/// </summary>
public class MailPanel : MonoBehaviour
{
	public static MailPanel instance;
	/// <summary>
	/// Recipient filled into the write page when the window opens; "AllGuildMember" mails the whole
	/// guild. Cleared once used.
	/// </summary>
	public static string targetName;

	private const string GuildTarget = "AllGuildMember";

	private Transform thisTF;

	private UIToggle togSendMail;
	private GameObject mailTips;
	private GameObject reportTips;

	private GameObject mailTemp;
	private GameObject mailGrid;
	private Transform mailGridTF;
	private GameObject mailMsgPanel;
	private UILabel mailContent;
	private MailInfo currMailInfo;

	private UIInput sendTarget;
	private UIInput sendSubject;
	private UIInput sendContent;

	void Awake()
	{
		instance = this;
		thisTF = transform;
		UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

		mailTips = thisTF.Find("TabBar/togMail/TIPS").gameObject;
		reportTips = thisTF.Find("TabBar/togReport/TIPS").gameObject;
		togSendMail = thisTF.Find("TabBar/togSend").GetComponent<UIToggle>();

		// mail list
		Transform tf = thisTF.Find("PageMail");
		mailTemp = tf.Find("Container/Grid/Item").gameObject;
		mailTemp.SetActive(false);
		mailGridTF = tf.Find("Container/Grid");
		mailGrid = mailGridTF.gameObject;
		mailMsgPanel = tf.Find("Mailmessage").gameObject;
		mailContent = tf.Find("Mailmessage/content").GetComponent<UILabel>();
		UIEventListener.Get(tf.Find("Mailmessage/BtnReply").gameObject).onClick = OnBtnReply;
		UIEventListener.Get(tf.Find("Mailmessage/BtnClose").gameObject).onClick = OnBtnMsgClose;
		mailMsgPanel.SetActive(false);

		// write page
		tf = thisTF.Find("PageSend");
		sendTarget = tf.Find("target").GetComponent<UIInput>();
		sendSubject = tf.Find("subject").GetComponent<UIInput>();
		sendContent = tf.Find("content").GetComponent<UIInput>();
		UIEventListener.Get(tf.Find("BtnSend").gameObject).onClick = OnBtnSend;

		// The report page switches to the write page itself when a report is answered.
		ReportPage reportPage = thisTF.Find("PageReport").gameObject.AddComponent<ReportPage>();
		reportPage.togSendMail = togSendMail;
		reportPage.sendMailTarget = sendTarget;
	}

	void Start()
	{
		int count = PlayerData.playerInfo.mailInfos.Count;
		for (int i = 0; i < count; i++)
		{
			AddMail(PlayerData.playerInfo.mailInfos[i]);
		}
		MailManager.onReceiveMail += OnReceiveMail;
		UpdateNewMailTips(MailType.Mail);
		UpdateNewMailTips(MailType.Report);

		if (!string.IsNullOrEmpty(targetName))
		{
			sendTarget.value = targetName;
			togSendMail.value = true;
			targetName = null;
		}
	}

	/// <summary>
	/// Lights the tab's red dot while any mail of that type is unread.
	/// </summary>
	public void UpdateNewMailTips(MailType type)
	{
		bool hasNew = false;
		int count = PlayerData.playerInfo.mailInfos.Count;
		for (int i = 0; i < count; i++)
		{
			MailInfo info = PlayerData.playerInfo.mailInfos[i];
			if (info.isNew && info.mailContent.type == type)
			{
				hasNew = true;
				break;
			}
		}
		if (type == MailType.Report)
		{
			reportTips.SetActive(hasNew);
		}
		else
		{
			mailTips.SetActive(hasNew);
		}
	}

	private void OnReceiveMail(MailInfo info)
	{
		AddMail(info);
		UpdateNewMailTips(info.mailContent.type);
	}

	/// <summary>
	/// Reports get their rows from ReportPage; only plain mail is listed here. The row is named
	/// after the mail uid.
	/// </summary>
	private void AddMail(MailInfo info)
	{
		if (info.mailContent.type != MailType.Mail)
		{
			return;
		}
		Transform item = NGUITools.AddChild(mailGrid, mailTemp).transform;
		item.name = info.uID.ToString();
		item.Find("theme").GetComponent<UILabel>().text = info.subject;
		item.Find("name").GetComponent<UILabel>().text = info.sender;
		item.Find("time").GetComponent<UILabel>().text = info.time;
		item.Find("isNew").gameObject.SetActive(info.isNew);
		UIEventListener.Get(item.gameObject).onClick = OnMailClick;
		item.gameObject.SetActive(true);
		mailGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	private void OnMailClick(GameObject go)
	{
		UISoundPlayer.PlayUiClickSound();
		currMailInfo = MailManager.GetMailInfoByUid(long.Parse(go.name));
		mailContent.text = currMailInfo.mailContent.message;
		mailMsgPanel.SetActive(true);
		if (currMailInfo.isNew)
		{
			currMailInfo.isNew = false;
			MailManager.UpdateMailInfo(currMailInfo);
			go.transform.Find("isNew").gameObject.SetActive(false);
			MailDeleteReq req = new MailDeleteReq();
			req.uID.Add(currMailInfo.uID);
			NetService.SendPacket(PacketID.PACKET_READ_MAIL_REQ, req);
			UpdateNewMailTips(MailType.Mail);
		}
	}

	private void OnBtnReply(GameObject go)
	{
		mailMsgPanel.SetActive(false);
		sendTarget.value = currMailInfo.sender;
		togSendMail.value = true;
	}

	private void OnBtnMsgClose(GameObject go)
	{
		mailMsgPanel.SetActive(false);
	}

	private void OnBtnSend(GameObject go)
	{
		if (string.IsNullOrEmpty(sendTarget.value) || string.IsNullOrEmpty(sendContent.value))
		{
			return;
		}
		MailInfo info = new MailInfo();
		info.sender = PlayerData.playerInfo.RoleName;
		info.recipient = sendTarget.value;
		info.subject = sendSubject.value;
		info.mailContent = new MailContent();
		info.mailContent.type = MailType.Mail;
		info.mailContent.message = sendContent.value;
		if (info.recipient == GuildTarget)
		{
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MAIL_REP, OnGuildMailRep);
			NetService.SendPacket(PacketID.PACKET_GUILD_MAIL_REQ, info);
		}
		else
		{
			Messenger.AddListener<byte[]>(PacketID.PACKET_SEND_MAIL_REP, OnSendMailRep);
			NetService.SendPacket(PacketID.PACKET_SEND_MAIL_REQ, info);
		}
	}

	private void OnSendMailRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_SEND_MAIL_REP, OnSendMailRep);
		MailSent(NetService.ProtoDeserialize<CommonRep>(bytes));
	}

	private void OnGuildMailRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MAIL_REP, OnGuildMailRep);
		MailSent(NetService.ProtoDeserialize<CommonRep>(bytes));
	}

	/// <summary>
	/// A sent mail empties the write page; a refused one keeps it for another try.
	/// </summary>
	private void MailSent(CommonRep rep)
	{
		if (rep.isSuccess)
		{
			sendTarget.value = string.Empty;
			sendSubject.value = string.Empty;
			sendContent.value = string.Empty;
		}
	}

	/// <summary>
	/// The Mail scene goes back to the main city; the window over another screen just closes.
	/// </summary>
	private void OnBtnClose(GameObject go)
	{
		if (SceneManager.nowScene == SceneManager.Scenes.Mail)
		{
			SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
		}
		else
		{
			UIManager.DeleteUI(gameObject);
		}
	}

	void OnDestroy()
	{
		MailManager.onReceiveMail -= OnReceiveMail;
		instance = null;
	}
}
