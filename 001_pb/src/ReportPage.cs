/*
 * Lists battle-report mails as rows in a grid and shows one report's details in a panel. Start
 * fills the grid from the player's mail list and subscribes to new mail. Each row's name holds the
 * mail uid, and the click handlers parse it back into currMailUid before opening the panel or
 * deleting. A delete sends a request and queues the uid, and each reply removes the oldest queued
 * uid, its mail and its row. Opening an unread report marks it read locally and on the server.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public class ReportPage : MonoBehaviour {

	/// <summary>
	/// Hidden template row that is cloned for each report.
	/// </summary>
	GameObject reportTemp;

	GameObject reportGrid;
	Transform reportGridTF;

	GameObject reportMsgPanel;
	UILabel content;
	UILabel spoils;

	UILabel gold;
	UILabel silicon;
	UILabel crystal;
	UILabel uranium;
	UILabel loss;
	public UIToggle togSendMail;
	public UIInput sendMailTarget;
	GameObject btnReplay;

	long currMailUid;

	/// <summary>
	/// Uids of sent delete requests in send order. Each reply dequeues the oldest, so replies are
	/// matched to requests in the order they were sent.
	/// </summary>
	Queue<long> pendingDelUids = new Queue<long>();

	MailInfo currmailinfo;

	void Awake () {

		Transform tf = transform; 

		
		reportTemp = tf.Find ("Container/Grid/Item").gameObject;
		reportTemp.SetActive (false);

		reportGridTF = tf.Find ("Container/Grid");
		reportGrid = reportGridTF.gameObject;


		tf = tf.Find("Reportmessage");
		content = tf.Find("Message/content").GetComponent<UILabel>();
		spoils = tf.Find ("Message/spoils").GetComponent<UILabel> ();
		gold = tf.Find("Message/gold").GetComponent<UILabel>();
		silicon = tf.Find("Message/silicon").GetComponent<UILabel>();
		crystal = tf.Find("Message/crystal").GetComponent<UILabel>();
		uranium = tf.Find("Message/uranium").GetComponent<UILabel>();
		loss = tf.Find("Message/loss").GetComponent<UILabel>();
		
		btnReplay = tf.Find("Button/BtnReplay").gameObject;
		UIEventListener.Get(btnReplay).onClick = OnMsgPanelBtnClick;
		UIEventListener.Get(tf.Find("Button/BtnReply").gameObject).onClick = OnMsgPanelBtnClick;
		UIEventListener.Get(tf.Find("Button/BtnFriend").gameObject).onClick = OnMsgPanelBtnClick;
		UIEventListener.Get(tf.Find("Button/BtnClose").gameObject).onClick = OnMsgPanelBtnClick;
		UIEventListener.Get(tf.Find("Button/BtnDel").gameObject).onClick = OnMsgPanelBtnClick;
		UIEventListener.Get(tf.Find("Button/BtnFire").gameObject).onClick = OnMsgPanelBtnClick;
		reportMsgPanel = tf.gameObject;
		reportMsgPanel.SetActive(false);
	}

	// Use this for initialization
	void Start () {
		MailManager.onReceiveMail += UpdateReport;
		InitReports ();
	}

	void InitReports(){
		// Clears every row except the template. Destroy takes effect only at the end of the frame,
		// so the child indexes stay valid during the loop.
		int cnt = reportGridTF.childCount;
		for (int i = 0; i < cnt; i++) {
			if(reportTemp != reportGridTF.GetChild(i).gameObject){
				Destroy(reportGridTF.GetChild(i).gameObject);
			}
		}
		cnt = PlayerData.playerInfo.mailInfos.Count;
		for (int i = 0; i < cnt; i++) {
			UpdateReport(PlayerData.playerInfo.mailInfos[i]);
		}
	}

	/// <summary>
	/// Also handles MailManager.onReceiveMail, so each new report is added as a row. Mail of any
	/// other type is skipped.
	/// </summary>
	void UpdateReport(MailInfo info){
		if (info.mailContent.type == MailType.Report) {
			Transform item = NGUITools.AddChild (reportGrid, reportTemp).transform;
			// The row name is the uid, which OnMailClick and OnBtnDelMail parse back.
			item.name = info.uID.ToString ();

			item.Find ("theme").GetComponent<UILabel> ().text = info.subject;
			item.Find ("name").GetComponent<UILabel> ().text = info.sender;
			item.Find ("time").GetComponent<UILabel> ().text = info.time;
			if (info.isNew) {
				item.Find("isNew").gameObject.SetActive (true);
			} else {
				item.Find("isNew").gameObject.SetActive (false);
			}
			UIEventListener.Get(item.gameObject).onClick = OnMailClick;
			UIEventListener.Get(item.Find("BtnDelMail").gameObject).onClick = OnBtnDelMail;
			item.gameObject.SetActive (true);
			reportGrid.GetComponent<UIGrid> ().repositionNow = true;
		}
	}

	void OnMailClick(GameObject go){
		UISoundPlayer.PlayUiClickSound ();
		currMailUid = long.Parse (go.name);
		InitReportMsgPanel (go.transform);
	}

	void OnBtnDelMail(GameObject go){
		UISoundPlayer.PlayUiClickSound ();
		// The delete button is a child of the row, so the uid comes from its parent's name.
		currMailUid = long.Parse (go.transform.parent.name);
		DelMail ();
	}

	void DelMail(){
		// A listener is added each time a request is sent and removed in OnDelMailRep when a reply
		// arrives.
		Messenger.AddListener<byte[]> (PacketID.PACKET_DELETE_MAIL_REP, OnDelMailRep);
		MailDeleteReq req = new MailDeleteReq ();
		req.uID.Add (currMailUid);
		pendingDelUids.Enqueue (currMailUid);
		NetService.SendPacket(PacketID.PACKET_DELETE_MAIL_REQ, req);
	}

	void OnDelMailRep(byte[] bytes){
		Messenger.RemoveListener<byte[]> (PacketID.PACKET_DELETE_MAIL_REP, OnDelMailRep);
		CommonRep rep = NetService.ProtoDeserialize<CommonRep> (bytes);
		// The uid is dequeued even when the reply reports failure, so later replies stay matched.
		// On failure the row and mail are kept.
		long delUid = pendingDelUids.Dequeue ();
		
		if (rep.isSuccess) {
			MailManager.RemoveMailByUid(delUid);
			// The uid recorded when the request was sent is used, so opening or deleting another
			// mail in between does not change which row is removed.
			DelMailObj(delUid);
			AutoAlert.Show(LangConfig.GetString("L0033"));
			MailPanel.instance.UpdateNewMailTips(MailType.Report);
		}
	}

	void DelMailObj(long uid){
		int cnt = reportGridTF.childCount;
		string uidStr = uid.ToString();
		for (int i = 0; i < cnt; i++) {
			if(uidStr == reportGridTF.GetChild(i).name){
				Destroy(reportGridTF.GetChild(i).gameObject);
				break;
			}
		}
		reportGrid.GetComponent<UIGrid> ().repositionNow = true;
	}

	void InitReportMsgPanel(Transform tf){
		// The panel toggles: any call while it is open just closes it. This is why the buttons can
		// pass null, because tf is used only on the opening path.
		if (reportMsgPanel.activeInHierarchy) {
			reportMsgPanel.SetActive(false);
			return;
		}
		currmailinfo = MailManager.GetMailInfoByUid (currMailUid);
		Debug.Log ("type:" + currmailinfo.mailContent.type);
		// The replay button is grayed when the report holds no battle content.
		if (currmailinfo.mailContent.reportInfo.battleContent == null) {
			UIManager.SetButtonColorToGray(btnReplay);
		} else {
			UIManager.ResetButtonColorToNormal(btnReplay);
		}
		if(currmailinfo.mailContent.reportInfo.isWin){
			content.text = LangConfig.GetString("L0046", currmailinfo.mailContent.reportInfo.attacker, currmailinfo.mailContent.reportInfo.victim);
		}else{
			content.text = LangConfig.GetString("L0047", currmailinfo.mailContent.reportInfo.attacker, currmailinfo.mailContent.reportInfo.victim);
		}

		int cnt;
		// An empty drop list shows a dash. Otherwise each entry reads "name×count" followed by
		// four spaces, e.g. two drops give "A×3    B×1    ".
		if (currmailinfo.mailContent.reportInfo.dropItems.Count == 0) {
			spoils.text = "——";
		}else{
			spoils.text = string.Empty;
			cnt = currmailinfo.mailContent.reportInfo.dropItems.Count;
			for (int i = 0; i < cnt; i++) {
				spoils.text += ItemConfig.GetNameByID(currmailinfo.mailContent.reportInfo.dropItems[i].ID) + "×" + currmailinfo.mailContent.reportInfo.dropItems[i].count.ToString () + "    ";
			}
		}

		gold.text = currmailinfo.mailContent.reportInfo.energy.gold.ToString();
		silicon.text = currmailinfo.mailContent.reportInfo.energy.silicate.ToString();
		crystal.text = currmailinfo.mailContent.reportInfo.energy.crystal.ToString();
		uranium.text = currmailinfo.mailContent.reportInfo.energy.uranium.ToString();


		if (currmailinfo.mailContent.reportInfo.lostWarships.Count == 0) {
			loss.text = "——";
		} else {
			loss.text = string.Empty;
			cnt = currmailinfo.mailContent.reportInfo.lostWarships.Count;
			for (int i = 0; i < cnt; i++) {
				loss.text += OwnShipConfig.GetNameByID(currmailinfo.mailContent.reportInfo.lostWarships[i].ID) + "×" + currmailinfo.mailContent.reportInfo.lostWarships[i].count.ToString () + "    ";
			}
		}
		// 设置邮件为已读
		if (currmailinfo.isNew) {
			// This runs only the first time an unread report is opened: the local copy is updated,
			// the row's unread badge is hidden, and the uid is sent in a read request.
			currmailinfo.isNew = false;
			MailManager.UpdateMailInfo(currmailinfo);
			tf.Find("isNew").gameObject.SetActive(false);
			MailDeleteReq req = new MailDeleteReq ();
			req.uID.Add (currMailUid);
			NetService.SendPacket(PacketID.PACKET_READ_MAIL_REQ, req);
		}

		reportMsgPanel.SetActive (true);
		// Refreshes the report unread indicator after a possible read-state change.
		MailPanel.instance.UpdateNewMailTips (MailType.Report);
	}

	void OnMsgPanelBtnClick(GameObject go){		
		// 回放双方战斗
		switch (go.name) {
		case "BtnReplay":
			b.BattlePlay.ShowReplay(currmailinfo.mailContent.reportInfo.battleContent);
			SceneManager.LoadToScene(SceneManager.Scenes.Fight);
			break;
		case "BtnReply":
			// Closes the panel, sets the send-mail recipient to the report's sender and switches
			// on the send-mail toggle.
			InitReportMsgPanel(null);
			sendMailTarget.value = currmailinfo.sender;

			togSendMail.value = true;
			break;
		case "BtnFriend":
			AddToFriend();
			break;
		case "BtnClose":
			InitReportMsgPanel(null);
			break;
		case "BtnDel":
			// The panel is closed first, then the mail currently in currMailUid is deleted.
			InitReportMsgPanel(null);
			DelMail();
			break;
		case "BtnFire":
			// Centers the world map on the report's point, makes it the deploy target and loads
			// the formation scene in PVP mode.
			WorldMapManager.currCameraPos = currmailinfo.mailContent.reportInfo.point;
			FormationDeploy.destPoint = WorldMapManager.currCameraPos;
			FormationPanel.currDeployType = FormationPanel.DeployType.PVP;
			SceneManager.LoadToScene(SceneManager.Scenes.Formation);
			break;
		default :
			break;
		}
	}

	void AddToFriend(){
		// Builds an all-players chat message that carries this report, using the player's own
		// profile as sender, and passes it to ChatMessageManager.
		MessageInfo info = new MessageInfo();
		info.type =  MessageType.MSG_CHAT_TYPE_ALL_PLAYER;
		info.sender = new ChaterInfo(){
			name = PlayerData.playerInfo.RoleName,
			isMale = PlayerData.playerInfo.isMale,
			vipLevel = PlayerData.playerInfo.vipLevel,
			level = PlayerData.playerInfo.level,
			combatPower = PlayerData.playerInfo.combatPower,
			league = string.Empty
		};
		info.messageContent = new MessageContent ();
		info.messageContent.contentType = MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT;
		info.messageContent.reportInfo = currmailinfo.mailContent.reportInfo;

		ChatMessageManager.GetChatMessage (info);
		AutoAlert.Show (LangConfig.GetString ("L0034"));
	}

	void OnDestroy(){
		MailManager.onReceiveMail -= UpdateReport;
	}
}
