/*
 * Runs a friends screen with two lists, normal friends and a black list, filled by cloning hidden
 * template rows from PlayerData's friend infos. Clicking a row stores its uid and toggle. The five
 * operation buttons then act on that uid, each first asking for confirmation through Alert. Each
 * confirmed action sends a packet and registers a Messenger listener for the matching reply; the
 * handler removes itself on arrival and updates both PlayerData and the rows. Rows are kept per
 * uid in friendGos, so moving a friend between lists reparents the existing row rather than making
 * a new one.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public class FriendPage : MonoBehaviour 
{
	
	private Transform thisTF;
	
	//-----------------------------friendcontainer
	private GameObject friendTemp;
	/// <summary>
	/// Rows keyed by uid: ShowFriendInfo adds an entry only when the uid is missing, and
	/// OnDeleteRep removes it.
	/// </summary>
	private Dictionary<long,GameObject> friendGos = new Dictionary<long,GameObject>();

	private GameObject friendTable;

	//-------------------------------hatecontainer
	private GameObject hateTemp;
	private GameObject hateTable;

	//----------------------------------tool
	private UIInput selectName;
	/// <summary>
	/// Indexed by position: 0 remove, 1 chat, 2 mail, 3 toblack, 4 fromblack; OnFriendTogChange and
	/// the loops over 5 depend on this order.
	/// </summary>
	private GameObject[] btnFriendOperates;
	private UIToggle togHate;
	
	/// <summary>
	/// 0 means nothing is selected, and OnFriendBtnClick refuses to act while it is 0.
	/// </summary>
	private long currFriendUid = 0;		//	当前好友的uid
	private UIToggle currTogFriend;		//	当前选定的好友按钮
	/// <summary>
	/// Filled on each button click and read later by the confirm callbacks and reply handlers.
	/// </summary>
	private FriendInfo currFriendInfo;
	
	
	void Awake()
	{
		thisTF = this.transform;
		
		friendTemp = thisTF.Find("FriendContainer/Grid/Item").gameObject;
		// Templates are hidden so only clones show in the grids; ShowFriendInfo activates each
		// clone itself.
		friendTemp.SetActive(false);
		friendTable = thisTF.Find("FriendContainer/Grid").gameObject;
		
		hateTemp = thisTF.Find("HateContainer/Grid/Item").gameObject;
		hateTemp.SetActive(false);
		hateTable = thisTF.Find("HateContainer/Grid").gameObject;
		
		selectName = thisTF.Find("add/inputName").GetComponent<UIInput>();
		btnFriendOperates = new GameObject[5];
		btnFriendOperates[0] = thisTF.Find("remove").gameObject;
		btnFriendOperates[1] = thisTF.Find("chat").gameObject;
		btnFriendOperates[2] = thisTF.Find("mail").gameObject;
		btnFriendOperates[3] = thisTF.Find("toblack").gameObject;
		btnFriendOperates[4] = thisTF.Find("fromblack").gameObject;
		
		//	设置按钮的可点击
		for (int i = 0; i < 5; i++) {
			UIEventListener.Get(btnFriendOperates[i]).onClick = OnFriendBtnClick;
		}
		
		UIEventListener.Get(thisTF.Find("add/select").gameObject).onClick = SelectFriendBtn;
		
		// One delegate serves both tabs, so switching either way resets the selection and the
		// button set.
		EventDelegate tempDel = new EventDelegate(OnFriendTogChange);
		togHate = thisTF.Find("TabBar/Hate").GetComponent<UIToggle>();
		togHate.onChange.Add(tempDel);
		thisTF.Find("TabBar/Friend").GetComponent<UIToggle>().onChange.Add(tempDel);
	}
	
	void Start()
	{
		// Runs in Start, after Awake has found the tables and templates that ShowFriendInfo clones
		// into.
		InitFriendPageInfo();
	}
	
	
	//------------------------tools
	private void OnFriendTogChange()
	{
		//	取出操作的按钮
		if (togHate.value) {
			btnFriendOperates[3].SetActive(false);
			btnFriendOperates[4].SetActive(true);
		}
		else {
			btnFriendOperates[3].SetActive(true);
			btnFriendOperates[4].SetActive(false);
		}
		
		if (currTogFriend) {
			//	当前项
			currTogFriend.activeSprite.alpha = 0;
		}
		// Clearing the uid keeps a row from the other tab from staying selected after a switch.
		currFriendUid = 0;
		IsChoiseFirendItem(false);
	}
	
	//------------------------initfriendpage
	private void InitFriendPageInfo()
	{
		int friendNum = PlayerData.playerInfo.friendInfos.Count;
		for (int i = 0; i < friendNum; i++) {
			ShowFriendInfo(PlayerData.playerInfo.friendInfos[i]);
		}
	}
	
	
	private void ShowFriendInfo(pb.FriendInfo info)
	{
		// A known uid has its row reparented to the table matching isBlack; e.g. after
		// OnMoveToBlackRep sets isBlack true, the same GameObject moves under hateTable.
		if (friendGos.ContainsKey(info.uID)) {
			if (info.isBlack) {
				friendGos[info.uID].transform.parent = hateTable.transform; 
			}
			else {
				friendGos[info.uID].transform.parent = friendTable.transform; 
			}
		}
		else {
			//	不包含这个好友
			GameObject go = null;
			if (info.isBlack) {
				go = NGUITools.AddChild(hateTable, hateTemp);
			}
			else {
				go = NGUITools.AddChild(friendTable, friendTemp);
			}

			Transform childTF = go.transform;
			// The row name holds the uid as text, and OnItemClick parses it back with long.Parse.
			childTF.name = info.uID.ToString();
			childTF.Find("icon").GetComponent<UISprite>().spriteName = UIManager.GetRoleHeadPicPath(info.isMale);
			childTF.Find("name").GetComponent<UILabel>().text = info.name;
			childTF.Find("lv").GetComponent<UILabel>().text = "LV:" + info.level;
			childTF.Find("viplv").GetComponent<UILabel>().text = "VIP " + info.vipLevel;
			childTF.Find("combatpower").GetComponent<UILabel>().text = info.combatPower.ToString();
			childTF.Find("unionname").GetComponent<UILabel>().text = info.league;
			
			UIEventListener.Get(go).onClick = OnItemClick;
			go.SetActive(true);
			
			friendGos.Add(info.uID, go);
		}
		
		//	放在对应的表中
		friendTable.GetComponent<UIGrid>().repositionNow = true;
		hateTable.GetComponent<UIGrid>().repositionNow = true;
		
	}
	
	
	//--------------------------------对列表中的项进行操作
	private void OnItemClick(GameObject go)
	{
		UISoundPlayer.PlayUiClickSound();
		
		// The clicked row's name gives currFriendUid, and its toggle becomes the current one.
		UIToggle tog = go.GetComponent<UIToggle>();
		
		//	获取当前选定的好友uid
		currFriendUid = long.Parse(go.name);
		
		Debug.Log("currFriendUid: " + currFriendUid);
		
		// If the clicked toggle is already current, its highlight sprite is forced visible;
		// otherwise the new toggle simply becomes current.
		if (currTogFriend && currTogFriend == tog) {
			tog.activeSprite.alpha = 1;
		}
		currTogFriend = tog;
		IsChoiseFirendItem(true);
	}
	
	/**
 	 * 	下面的几个按钮
 	 */
	private void OnFriendBtnClick(GameObject go)
	{
		
		
		if (currFriendUid == 0) {
			//	没有选择任何friend
			Alert.ShowAlert("please choise item!");
			return;
		}
		// Looked up from PlayerData by uid. Later steps use this stored object, except
		// RemoveFriend, which sends currFriendUid.
		currFriendInfo = GetFriendInfoByUID(currFriendUid);
		
		//	查询对应好友的信息
		switch (go.name) {
		// Cases match the button GameObject names found in Awake. For remove, the prompt text
		// differs by tab (L0021 black list, L0020 friends), but both confirm to RemoveFriend.
		case "remove":
			//	删除好友
			if (togHate.value) {
				//	黑名单
				Alert.ShowAlert(LangConfig.GetString("L0021", currFriendInfo.name), RemoveFriend);
			}
			else {
				//	正常列表
				Alert.ShowAlert(LangConfig.GetString("L0020", currFriendInfo.name), RemoveFriend);
			}
			break;
		
		// The static ChatPanel fields are set before the window loads, so it opens as a whisper to
		// this friend.
		case "chat":
			//	跳转到聊天界面
			ChatPanel.whisperName = currFriendInfo.name;
			ChatPanel.currscene = ChatPanel.CurrScene.friend;
			//	跳转
			WindowsManager.LoadWindow(WindowsManager.Windows.Chat);
			break;
		
		// The target name is passed through a static field before the mail scene loads.
		case "mail":
			//	跳转到邮件界面
			MailPanel.targetName = currFriendInfo.name;
			SceneManager.LoadToScene(SceneManager.Scenes.Mail);
			break;
		
		case "toblack":
			Alert.ShowAlert(LangConfig.GetString("L0017", currFriendInfo.name), MoveToBlack);
			break;
		
		case "fromblack":
			Alert.ShowAlert(LangConfig.GetString("L0016", currFriendInfo.name), MoveFormBlack);
			break;
		}
		
	}
	
	private pb.FriendInfo GetFriendInfoByUID(long uid)
	{
		int friendNum = PlayerData.playerInfo.friendInfos.Count;
		for (int i = 0; i < friendNum; i++) {
			if (uid == PlayerData.playerInfo.friendInfos[i].uID) {
				return PlayerData.playerInfo.friendInfos[i];
			}
		}
		return null;
	}
	
	
	/**
 	 * 	删除好友
 	 */
	private void RemoveFriend()
	{
		DeleteReq req = new DeleteReq();
		req.uID = currFriendUid;
		NetService.SendPacket(PacketID.PACKET_FRIEND_DELETE_REQ, req);
		// A listener is added for each request and removed by OnDeleteRep on its first reply.
		Messenger.AddListener<byte[]>(PacketID.PACKET_FRIEND_DELETE_REP, OnDeleteRep);
	}
	
	private void OnDeleteRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_FRIEND_DELETE_REP, OnDeleteRep);
		CommonRep rep = NetService.ProtoDeserialize<CommonRep>(bytes);
		if (rep.isSuccess) {
			//	去除本地列表
			foreach(KeyValuePair<long, GameObject> kvp in friendGos) {
				// The break is needed because the dictionary is modified inside the foreach.
				if (currFriendUid == kvp.Key) {
					Destroy(kvp.Value);
					friendGos.Remove(kvp.Key);
					break;
				}
			}
			friendTable.GetComponent<UIGrid>().repositionNow = true;
			hateTable.GetComponent<UIGrid>().repositionNow = true;
			currFriendUid = 0;
			IsChoiseFirendItem(false);
			// Removes the FriendInfo object stored at button click time from PlayerData.
			PlayerData.playerInfo.friendInfos.Remove(currFriendInfo);
		}
		
	}
	
	/**
 	 * 	查询和添加按钮都实现这个代码
 	 */
	private void SelectFriendBtn(GameObject go)
	{
			// Empty input shows L0027 and sends nothing. Otherwise both tabs confirm to AddFriend,
			// and only the prompt text differs.
			if (string.Empty == selectName.value) {
				//	没有好友
				Alert.ShowAlert(LangConfig.GetString("L0027"));
				return;
			}
		

		//	增加好友或者增加黑名单
		//	进行请求，请求数据
		if (togHate.value) {
			//	增加黑名单
			Alert.ShowAlert(LangConfig.GetString("L0017", selectName.value), AddFriend);
		}
		else {
			//	增加好友
			Alert.ShowAlert(LangConfig.GetString("L0016", selectName.value), AddFriend);
		}
		
	}
	
	/**
 	 * 	增加好友
 	 */
	private void AddFriend()
	{
		FriendInfo info = new FriendInfo();
		info.name = selectName.value;
		// The active tab decides whether the name is added as a friend or straight to the black
		// list.
		info.isBlack = togHate.value;
		NetService.SendPacket(PacketID.PACKET_FRIEND_ADD_REQ, info);
		Messenger.AddListener<byte[]>(PacketID.PACKET_FRIEND_ADD_REP, OnAddRep);	

		// The input is cleared right after sending; OnAddRep uses rep.friendInfo, not the typed
		// name.
		selectName.value = null;
	}
	
	private void OnAddRep(byte[] bytes)
	{

		Messenger.RemoveListener<byte[]>(PacketID.PACKET_FRIEND_ADD_REP, OnAddRep);
		FriendAddRep rep = NetService.ProtoDeserialize<FriendAddRep>(bytes);
		
		if (rep.isSucceed) {
			//	把增加的好友报送到另外一个panel中
			PlayerData.playerInfo.friendInfos.Add(rep.friendInfo);
			ShowFriendInfo(rep.friendInfo);
			
		}
	}
	
	
	/**
 	 * 	增加到黑名单
 	 */
	private void MoveToBlack()
	{
		// Sends the whole currFriendInfo as the request body.
		NetService.SendPacket(PacketID.PACKET_BLACK_ADD_REQ, currFriendInfo);
		Messenger.AddListener<byte[]>(PacketID.PACKET_BLACK_ADD_REP, OnMoveToBlackRep);
	}
	
	private void OnMoveToBlackRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_BLACK_ADD_REP, OnMoveToBlackRep);
		CommonRep rep = NetService.ProtoDeserialize<CommonRep>(bytes);
		// On success, the FriendInfo object held in PlayerData's list is flipped to black, and
		// ShowFriendInfo reparents its row.
		if (rep.isSuccess) {
			//	移动行list到一个地方
			currFriendInfo.isBlack = true;
			ShowFriendInfo(currFriendInfo);
		}
		
	}
	
	/**
 	 * 	把黑名单角色移出
 	 */
	private void MoveFormBlack()
	{
		NetService.SendPacket(PacketID.PACKET_BLACK_DELETE_REQ, currFriendInfo);
		Messenger.AddListener<byte[]>(PacketID.PACKET_BLACK_DELETE_REP, OnMoveFormBlackRep);
	}

	private void OnMoveFormBlackRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_BLACK_DELETE_REP, OnMoveFormBlackRep);
		CommonRep rep = NetService.ProtoDeserialize<CommonRep>(bytes);
		// The reverse of OnMoveToBlackRep: the same object is flipped back, and its row returns to
		// friendTable.
		if (rep.isSuccess) {
			//	移动到friend列表
			currFriendInfo.isBlack = false;			
			ShowFriendInfo(currFriendInfo);
		}
	}
	
	/// <summary>
	/// True restores the normal color on all five buttons, false grays them. Graying is only
	/// visual, since OnFriendBtnClick checks currFriendUid itself.
	/// </summary>
	private void IsChoiseFirendItem(bool ischoise)
	{
		if (ischoise) {
			for (int i = 0; i < 5; i++) {
				UIManager.ResetButtonColorToNormal(btnFriendOperates[i]);
			}
		}
		else {
			for (int i = 0; i < 5; i++) {
				UIManager.SetButtonColorToGray(btnFriendOperates[i]);
			}
		}
	}
	
	
	void OnDestroy()
	{
		btnFriendOperates = null;
	}
}
