/*
 * Drives the guild member page: a member roster, a popup for one selected member, an invite list
 * and a join-request list, each list built from a hidden template row under an NGUI grid.
 * InitGuildMember fills the roster and, depending on the local player's guild job, asks the server
 * for the invite and request lists. Requests go out through NetService, and each reply handler is
 * registered with Messenger and removes itself when its reply arrives. Shared selection fields
 * (currMemberInfo, currInviteItem, currRequestItem) are set by row clicks or list refreshes and
 * read by the action buttons. The request list is also rebuilt whenever GuildManager raises
 * onRequest.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildMemberPage : MonoBehaviour {

	private Transform thisTF;

	private UILabel memberNum;

	private GameObject memberTemp;
	private GameObject memberGrid;
	private UIGrid mGrid;
	private GameObject memberTips;

	private UILabel memName;
	private UILabel memLv;
	private UILabel memCombatPower;
	private UILabel memContribute;

	private GameObject btnJob1;
	private GameObject btnJob2;
	private GameObject btnJob3;
	private GameObject btnPM;
	private GameObject btnMail;
	private GameObject btnKick;
	
	private GameObject inviteTemp;
	private Transform inviteParent;
	private UIGrid inviteGrid;
	private GameObject currInviteItem;

	private GameObject haveRequestTips;
	private GameObject noRequestTips;
	private GameObject requestTemp;
	private Transform requestParent;
	private UIGrid requestGrid;
	private GameObject currRequestItem;

	private pb.GuildMemberInfo currMemberInfo;
	
	/// <summary>
	/// Roster rows keyed by member uID; each row's GameObject name also holds that uID so a click
	/// can be mapped back to the member.
	/// </summary>
	private Dictionary<long, GameObject> memItems = new Dictionary<long, GameObject>();
	/// <summary>
	/// Lists last received from the server; invite and request row names are indexes into these
	/// lists, so a list and its rows must stay in step.
	/// </summary>
	private List<pb.GuildMemberInfo> inviteInfos;
	private List<pb.GuildMemberInfo> requestInfos;

	/// <summary>
	/// Caches every widget by hierarchy path and hides the templates and popups, so the Find calls
	/// here fail if those paths change.
	/// </summary>
	void Awake() {
		thisTF = transform;

		memberNum = thisTF.Find("Label").GetComponent<UILabel>();
		
		haveRequestTips = thisTF.Find("Request/TIPS").gameObject;
		haveRequestTips.SetActive(false);

		Transform learderTF = thisTF.Find("ExistingPage/Container/Grid");
		memberGrid = learderTF.gameObject;
		mGrid = memberGrid.GetComponent<UIGrid>();

		learderTF = learderTF.Find("Item");
		memberTemp = learderTF.gameObject;
		memberTemp.SetActive(false);

		learderTF = thisTF.Find("ExistingPage/Tips");
		memberTips = learderTF.gameObject;
		memberTips.SetActive(false);

		UIEventListener.Get(learderTF.Find("BtnClose").gameObject).onClick = OnHideMemberTips;
		memName = learderTF.Find("name").GetComponent<UILabel>();
		memLv = learderTF.Find("lv").GetComponent<UILabel>();
		memCombatPower = learderTF.Find("combatpower").GetComponent<UILabel>();
		memContribute = learderTF.Find("contribute").GetComponent<UILabel>();
		btnJob1 = learderTF.Find("Button1").gameObject;
		btnJob2 = learderTF.Find("Button2").gameObject;
		btnJob3 = learderTF.Find("Button3").gameObject;
		btnPM = learderTF.Find("PM").gameObject;
		btnMail = learderTF.Find("Mail").gameObject;
		btnKick = learderTF.Find("Kick").gameObject;

		UIEventListener.Get (btnJob1).onClick = OnMemberTipsClick;
		UIEventListener.Get (btnJob2).onClick = OnMemberTipsClick;
		UIEventListener.Get (btnJob3).onClick = OnMemberTipsClick;
		UIEventListener.Get (btnPM).onClick = OnMemberTipsClick;
		UIEventListener.Get (btnMail).onClick = OnMemberTipsClick;
		UIEventListener.Get (btnKick).onClick = OnMemberTipsClick;


		Transform inviteMask = thisTF.Find("InvitePage");
		UIEventListener.Get(inviteMask.Find("Refresh").gameObject).onClick = InvitePageClick;
		UIEventListener.Get(inviteMask.Find("Invite").gameObject).onClick = InvitePageClick;
		inviteParent = inviteMask.Find("Container/Grid");
		inviteGrid = inviteParent.GetComponent<UIGrid>();
		inviteTemp = inviteParent.Find("Item").gameObject;
		inviteTemp.SetActive(false);

		Transform requestMask = thisTF.Find("RequestPage");
		UIEventListener.Get(requestMask.Find("Consent").gameObject).onClick = RequestPageClick;
		UIEventListener.Get(requestMask.Find("Refuse").gameObject).onClick = RequestPageClick;
		UIEventListener.Get(requestMask.Find("DenyAll").gameObject).onClick = RequestPageClick;
		noRequestTips = requestMask.Find("Tips").gameObject;
		noRequestTips.SetActive(false);
		requestParent = requestMask.Find("Container/Grid");
		requestGrid = requestParent.GetComponent<UIGrid>();
		requestTemp = requestParent.Find("Item").gameObject;
		requestTemp.SetActive(false);

		memItems = new Dictionary<long, GameObject>();

		// Pushed request lists land in InitRequestList; OnDestroy removes this subscription so the
		// static event does not keep calling a destroyed page.
		GuildManager.onRequest += InitRequestList;
	}

	private void UpdateGuildMemberNum() {
		// Shows the member count over the limit, for example 12/30, from GuildManager's cached
		// guild info.
		memberNum.text = GuildManager.GuildInfo.memnum + "/" + GuildManager.GuildInfo.memlimit;
	}

	// init
	public void InitGuildMember(List<pb.GuildMemberInfo> infos) {
		// uIDs records every member in the new list, so rows for members no longer present can be
		// removed after all members are updated.
		List<long> uIDs = new List<long>();
		int num = infos.Count;
		for(int i=0; i<num; ++i) {
			uIDs.Add(infos[i].uID);
			UpdateMember(infos[i]);
		}

		// A deacon fetches both the invite and the request lists. An elite fetches only invites
		// and has the Request tab collider disabled. A leaguer fetches neither and has both tabs
		// made unclickable. Any other job value leaves the tabs unchanged.
		if(GuildManager.myGuildJob == GuildManager.deacon_Job) {
			InviteListReq();
			RequestListReq();
		}else if(GuildManager.myGuildJob == GuildManager.elite_Job) {
			InviteListReq();
			thisTF.Find("Request").GetComponent<Collider>().enabled = false;
		}else if(GuildManager.myGuildJob == GuildManager.leaguer_Job) {
			thisTF.Find("Invite").GetComponent<Collider>().enabled = false;
			thisTF.Find("Request").GetComponent<Collider>().enabled = false;
		}

		// Removals are collected first because memItems cannot be changed while it is being
		// enumerated. For example, with rows for uIDs 5, 7 and 9 and a new list of 5 and 9, only
		// row 7 is destroyed.
		List<long> removelist = new List<long>();
		foreach(var item in memItems) {
			if(!uIDs.Contains(item.Key))
				removelist.Add(item.Key);
		}
		num = removelist.Count;
		for(int i=0; i<num; ++i) {
			Destroy(memItems[removelist[i]]);
			memItems.Remove(removelist[i]);
		}

		// Makes the UIGrid lay the rows out again on its next update, which closes the gaps left
		// by destroyed rows.
		mGrid.repositionNow = true;
	}

	// 更新成员
	private void UpdateMember(pb.GuildMemberInfo info) {
		// Refreshes the count label, then either reuses the row for this uID or clones the
		// template under the roster grid and registers it. Calling this twice for the same member
		// therefore never creates a second row.
		UpdateGuildMemberNum();

		GameObject item = null;
		Transform itemTF = null;
		if(memItems.ContainsKey(info.uID)) {
			item = memItems[info.uID];
			itemTF = item.transform;
		}else {
			item = NGUITools.AddChild(memberGrid, memberTemp);
			itemTF = item.transform;
			memItems.Add(info.uID, item);
			UIEventListener.Get(item).onClick = OnGuildMemberClick;
		}
		// OnGuildMemberClick reads this uID back with long.Parse.
		itemTF.name = info.uID.ToString();
		itemTF.Find("icon").GetComponent<UISprite>().spriteName = UIManager.GetRoleHeadPicPath(info.isMale);
		itemTF.Find("name").GetComponent<UILabel>().text = info.name;
		itemTF.Find("lv").GetComponent<UILabel>().text = "LV:"+info.level;

		// The job label and icon follow the job value; a job that matches none of the three
		// branches leaves whatever the row showed before.
		if(info.job == GuildManager.deacon_Job) {
			itemTF.Find("job").GetComponent<UILabel>().text = LangConfig.GetString("L0083");
			itemTF.Find("jobIcon").GetComponent<UISprite>().spriteName = "icon_huizhang_down";
		}else if(info.job == GuildManager.elite_Job) {
			itemTF.Find("job").GetComponent<UILabel>().text = LangConfig.GetString("L0084");
			itemTF.Find("jobIcon").GetComponent<UISprite>().spriteName = "icon_jingyin_down";
		}else if(info.job == GuildManager.leaguer_Job) {
			itemTF.Find("job").GetComponent<UILabel>().text = LangConfig.GetString("L0085");
			itemTF.Find("jobIcon").GetComponent<UISprite>().spriteName = "icon_huiyuan_down";
		}

		itemTF.Find("combatpower").GetComponent<UILabel>().text = info.combatPower.ToString();
		itemTF.Find("contribute").GetComponent<UILabel>().text = info.contribute.ToString();
		// Clones start inactive like the template, and a reused row may have been hidden, so the
		// row is shown here.
		item.SetActive(true);

		mGrid.repositionNow = true;
	}

	///-------------------------------------------------
	///成员管理
	///-------------------------------------------------
	private void OnGuildMemberClick(GameObject go) {
		// Looks the member up by the uID stored in the row name and opens the popup;
		// InitMemberTips does nothing when the lookup gives null.
		Debug.Log(go.name);
		currMemberInfo = GuildManager.GetMemberInfoByUid(long.Parse(go.name));

		InitMemberTips(currMemberInfo);
	}

	private void OnHideMemberTips(GameObject go) {
		memberTips.SetActive(false);
	}

	/// <summary>
	/// Fills the popup and sets which actions are live. All three job buttons first get their plain
	/// sprite, then the button matching the member's job gets its pressed sprite.
	/// </summary>
	private void InitMemberTips(pb.GuildMemberInfo info) {
		if(info == null) return;
		
		memName.text = info.name;
		memLv.text = "LV:"+info.level;
		memCombatPower.text = info.combatPower.ToString();
		memContribute.text = info.contribute.ToString();

		
		UIButton job1Bt = btnJob1.GetComponent<UIButton>();
		UIButton job2Bt = btnJob2.GetComponent<UIButton>();
		UIButton job3Bt = btnJob3.GetComponent<UIButton>();
		UIManager.SetUIButtonNormalSprite(job1Bt, "icon_huizhang");
		UIManager.SetUIButtonNormalSprite(job2Bt, "icon_jingyin");
		UIManager.SetUIButtonNormalSprite(job3Bt, "icon_huiyuan");
		
		if(info.job == GuildManager.deacon_Job) {
			UIManager.SetUIButtonNormalSprite(job1Bt, "icon_huizhang_down");
		}else if(info.job == GuildManager.elite_Job) {
			UIManager.SetUIButtonNormalSprite(job2Bt, "icon_jingyin_down");
		}else if(info.job == GuildManager.leaguer_Job) {
			UIManager.SetUIButtonNormalSprite(job3Bt, "icon_huiyuan_down");
		}
		
		// The player's own entry is detected by a name match. On that entry the job buttons are
		// disabled and kick, mail and whisper are greyed. For any other member, mail and whisper
		// are shown as normal, while job changes and kick are enabled only when the viewer is a
		// deacon.
		if(info.name == PlayerData.playerInfo.RoleName) {
			btnJob1.GetComponent<Collider>().enabled = false;
			btnJob2.GetComponent<Collider>().enabled = false;
			btnJob3.GetComponent<Collider>().enabled = false;
			UIManager.SetButtonColorToGray(btnKick);
			UIManager.SetButtonColorToGray(btnMail);
			UIManager.SetButtonColorToGray(btnPM);
		}else {
			UIManager.ResetButtonColorToNormal(btnMail);
			UIManager.ResetButtonColorToNormal(btnPM);

			if(GuildManager.myGuildJob == GuildManager.deacon_Job) {
				btnJob1.GetComponent<Collider>().enabled = true;
				btnJob2.GetComponent<Collider>().enabled = true;
				btnJob3.GetComponent<Collider>().enabled = true;
				UIManager.ResetButtonColorToNormal(btnKick);
			}else {
				btnJob1.GetComponent<Collider>().enabled = false;
				btnJob2.GetComponent<Collider>().enabled = false;
				btnJob3.GetComponent<Collider>().enabled = false;
				UIManager.SetButtonColorToGray(btnKick);
			}
		}
		
		memberTips.SetActive(true);
	}

	private void OnMemberTipsClick(GameObject go) {
		Debug.Log(go.name);
		
		// The button name picks the action. Job buttons write job 1, 2 or 3 into currMemberInfo
		// before sending it, so the local record changes before the server answers.
		// MemberUpdateRep then handles the reply.
		switch(go.name) {
		case "Button1":
			currMemberInfo.job = 1;
			NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_UPDATE_REQ, currMemberInfo);
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_UPDATE_REP, MemberUpdateRep);
			break;
		case "Button2":
			currMemberInfo.job = 2;
			NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_UPDATE_REQ, currMemberInfo);
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_UPDATE_REP, MemberUpdateRep);
			break;
		case "Button3":
			currMemberInfo.job = 3;
			NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_UPDATE_REQ, currMemberInfo);
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_UPDATE_REP, MemberUpdateRep);
			break;
		case "PM":
			// Whisper and mail pass the member's name through static fields on the chat and mail
			// panels before opening them.
			ChatPanel.whisperName = currMemberInfo.name;
			ChatPanel.currscene = ChatPanel.CurrScene.guild;
			WindowsManager.LoadWindow(WindowsManager.Windows.Chat);
			break;
		case "Mail":
			MailPanel.targetName = currMemberInfo.name;
			SceneManager.LoadToScene(SceneManager.Scenes.Mail);
			break;
		case "Kick":
			// Kick sends the selected member and relies on GuildKickRep to remove the row.
			NetService.SendPacket(PacketID.PACKET_GUILD_KICK_REQ, currMemberInfo);
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_KICK_REP, GuildKickRep);
			break;
		}
	}
	
	private void MemberUpdateRep(byte[] bytes) {
		// Unsubscribes first so a reply is handled only once. On success the popup is redrawn from
		// currMemberInfo, which already holds the new job.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_UPDATE_REP, MemberUpdateRep);
		pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
		if(rep.isSuccess) {
			InitMemberTips(currMemberInfo);
		}
	}
	
	private void GuildKickRep(byte[] bytes) {
		// On success the row is destroyed if it still exists, the grid is re-laid out, the popup
		// is closed and GuildManager drops the member.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_KICK_REP, GuildKickRep);
		pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
		if(rep.isSuccess) {
			if(memItems.ContainsKey(currMemberInfo.uID)) {
				Destroy(memItems[currMemberInfo.uID]);
				memItems.Remove(currMemberInfo.uID);
			}
			mGrid.repositionNow = true;
			// Passes null because OnHideMemberTips ignores its argument.
			OnHideMemberTips(null);

			GuildManager.RemoveMember(currMemberInfo);
		}
	}

    //--------------------------------------------------
    //  邀请
    //--------------------------------------------------
	private void InviteListReq() {
		// The listener is added before the send so that a fast reply is not missed.
		Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INVITE_LIST_REP, InviteListRep);
		NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_INVITE_LIST_REQ, null);
	}
	
	private void InviteListRep(byte[] bytes) {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INVITE_LIST_REP, InviteListRep);
		pb.GuildMemberList list = NetService.ProtoDeserialize<pb.GuildMemberList>(bytes);
		RefreshInviteList(list.guildMemberInfo);
	}

	private void InvitePageClick(GameObject go) {
		switch(go.name) {
		case "Refresh":
			InviteListReq();
			break;
		case "Invite":
			InviteReq();
			break;
		}
	}
	
	private void InviteReq() {
		Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INVITE_REP, InviteRep);
		// The selected invite row's name is its index in inviteInfos.
		pb.GuildMemberInfo info = inviteInfos[int.Parse(currInviteItem.name)];
		Debug.Log("InviteReq --name:"+info.name);
		NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_INVITE_REQ, info);
	}
	
	private void InviteRep(byte[] bytes) {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INVITE_REP, InviteRep);
		pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
		if(rep.isSuccess) {
			// The invited player's row is hidden rather than destroyed, so a later refresh can
			// reuse it.
			currInviteItem.SetActive(false);
			inviteGrid.repositionNow = true;
		}
	}
	
	private void RefreshInviteList(List<pb.GuildMemberInfo> infos) {
		// Reuses existing grid children by position, clones the template only for entries beyond
		// the current child count, and hides children past the new count. For example, 5 children
		// and 3 infos reuse children 0 to 2 and hide 3 and 4, while 2 children and 4 infos reuse 0
		// and 1 and clone two more.
		inviteInfos = infos;

		int beforeCount = inviteParent.childCount;
		int curCount = infos.Count;
		Transform itemTF;
		GameObject item;

		for(int i=0; i<curCount; ++i) {
			if(i < beforeCount) {
				itemTF = inviteParent.GetChild(i);
			}else {
				item = Instantiate(inviteTemp) as GameObject;
				itemTF = item.transform;
				// The clone is parented to the grid and its scale reset to one; its name is then
				// replaced with the list index.
				itemTF.parent = inviteParent;
				itemTF.localScale = Vector3.one;
			}
			itemTF.name = i.ToString();
			SetInviteItemInfo(itemTF, infos[i]);

			// On the first entry the template's toggle is switched on and the template becomes the
			// current selection.
			if(i == 0) {
				currInviteItem = inviteTemp;
				inviteTemp.GetComponent<UIToggle>().value = true;
			}
		}

		if(beforeCount > curCount) {
			for(int i=curCount; i<beforeCount; ++i) {
				inviteParent.GetChild(i).gameObject.SetActive(false);
			}
		}

		inviteGrid.repositionNow = true;
	}
	
	/// <summary>
	/// Fills one row and activates it, since reused rows may have been hidden. A click on the row
	/// records it as the target of the Invite button.
	/// </summary>
	private void SetInviteItemInfo(Transform tf, pb.GuildMemberInfo info) {
		tf.Find("icon").GetComponent<UISprite>().spriteName = UIManager.GetRoleHeadPicPath(info.isMale);
		tf.Find("name").GetComponent<UILabel>().text = info.name;
		tf.Find("lv").GetComponent<UILabel>().text = "LV:" + info.level;
		tf.Find("viplv").GetComponent<UILabel>().text = "VIP "+ info.vipLevel;
		tf.Find("combatpower").GetComponent<UILabel>().text = info.combatPower.ToString();

		GameObject go = tf.gameObject;
		go.SetActive(true);
		UIEventListener.Get(go).onClick = InviteItemClick;
	}

	private void InviteItemClick(GameObject go) {
		currInviteItem = go;
	}

	//--------------------------------------------------
	//  请求
	//--------------------------------------------------

	private void RequestListReq() {
		NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_REQUEST_LIST_REQ, null);
	}

	/// <summary>
	/// Removes its own listener, then rebuilds the request list from the decoded member list.
	/// </summary>
	private void RequestListRep(byte[] bytes) {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_LIST_REP, RequestListRep);
		pb.GuildMemberList list = NetService.ProtoDeserialize<pb.GuildMemberList>(bytes);
		InitRequestList(list.guildMemberInfo);
	}
	
	private void RequestPageClick(GameObject go) {
		// Resolves the selected request row through its index name before branching. Every button,
		// including DenyAll, therefore needs requestInfos and currRequestItem to be set.
		pb.GuildMemberInfo info = requestInfos[int.Parse(currRequestItem.name)];
		Debug.Log("RequestPageClick --name:"+info.name);
		
		switch(go.name) {
		case "Consent":
			// An accept is sent only while the guild has room. At capacity, for example 30/30, a
			// localized alert is shown and nothing is sent.
			if(GuildManager.GuildInfo.memnum < GuildManager.GuildInfo.memlimit) {
				Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_AGREED_REP, ConsentRep);
				NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_REQUEST_AGREED_REQ, info);
			}else {
				AutoAlert.Show(LangConfig.GetString("L0120"));
			}
			break;
		case "Refuse":
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_REFUSE_REP, RefuseRep);
			NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_REQUEST_REFUSE_REQ, info);
			break;
		case "DenyAll":
			// DenyAll sends no payload; a successful reply empties the whole list.
			Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REP, DenyAllRep);
			NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REQ, null);
			break;
		}
	}

	private void ConsentRep(byte[] bytes) {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_AGREED_REP, ConsentRep);
		// The reply body is decoded as the new member's info rather than a CommonRep, so there is
		// no success check. The request row is hidden and the member is added to GuildManager and
		// to the roster.
		pb.GuildMemberInfo info = NetService.ProtoDeserialize<pb.GuildMemberInfo>(bytes);
		currRequestItem.SetActive(false);
		requestGrid.repositionNow = true;

		Debug.Log("ConsentRep  name:"+info.name+" job:"+info.job+" contribute:"+info.contribute+" combatPower:"+info.combatPower);
		GuildManager.AddMember(info);
		UpdateMember(info);

		// Returns as soon as any request row is still active. Only when all rows are hidden does
		// it show the empty tip, hide the badge and clear GuildManager.needTips.
		List<Transform> tfs = requestGrid.GetChildList();
		int num = tfs.Count;
		for(int i=0; i<num; ++i) {
			if(tfs[i].gameObject.activeSelf) return;
		}
		noRequestTips.SetActive(true);
		haveRequestTips.SetActive(false);
		GuildManager.needTips = false;
	}

	private void RefuseRep(byte[] bytes) {
		// On success only the refused row is hidden. requestInfos is left unchanged, so the
		// remaining row names still index it correctly.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_REFUSE_REP, RefuseRep);
		pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
		if(rep.isSuccess) {
			currRequestItem.SetActive(false);
			requestGrid.repositionNow = true;
		}
	}
	
	private void DenyAllRep(byte[] bytes) {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REP, DenyAllRep);
		pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
		if(rep.isSuccess) {
			// Passing an empty list to InitRequestList hides every row and switches the tips to
			// the empty state.
			InitRequestList(new List<pb.GuildMemberInfo>());
		}
	}
	
	private void InitRequestList(List<pb.GuildMemberInfo> infos) {
		// Uses the same reuse-and-hide scheme as RefreshInviteList, and also switches between the
		// empty tip and the pending badge depending on whether the list is empty.
		requestInfos = infos;
		
		int beforeCount = requestParent.childCount;
		int curCount = infos.Count;

		if(curCount == 0) {
			noRequestTips.SetActive(true);
			haveRequestTips.SetActive(false);
		}else {
			noRequestTips.SetActive(false);
			haveRequestTips.SetActive(true);
		}

		Transform itemTF;
		GameObject item;

		for(int i=0; i<curCount; ++i) {
			if(i < beforeCount) {
				itemTF = requestParent.GetChild(i);
			}else {
				item = Instantiate(requestTemp) as GameObject;
				itemTF = item.transform;
				itemTF.parent = requestParent;
				itemTF.localScale = Vector3.one;
			}
			itemTF.name = i.ToString();
			SetRequestItemInfo(itemTF, infos[i]);
			
			if(i == 0) {
				currRequestItem = requestTemp;
				requestTemp.GetComponent<UIToggle>().value = true;
			}
		}
		
		if(beforeCount > curCount) {
			for(int i=curCount; i<beforeCount; ++i) {
				requestParent.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		requestGrid.repositionNow = true;
	}
		
	/// <summary>
	/// Works like SetInviteItemInfo, except that a click records currRequestItem.
	/// </summary>
	private void SetRequestItemInfo(Transform tf, pb.GuildMemberInfo info) {
		tf.Find("icon").GetComponent<UISprite>().spriteName = UIManager.GetRoleHeadPicPath(info.isMale);
		tf.Find("name").GetComponent<UILabel>().text = info.name;
		tf.Find("lv").GetComponent<UILabel>().text = "LV:" + info.level;
		tf.Find("viplv").GetComponent<UILabel>().text = "VIP "+ info.vipLevel;
		tf.Find("combatpower").GetComponent<UILabel>().text = info.combatPower.ToString();
		
		GameObject go = tf.gameObject;
		go.SetActive(true);
		UIEventListener.Get(go).onClick = RequestItemClick;
	}
	
	private void RequestItemClick(GameObject go) {
		currRequestItem = go;
	}

	void OnDestroy() {
		// Undoes the onRequest subscription made in Awake.
		GuildManager.onRequest -= InitRequestList;
	}
}
