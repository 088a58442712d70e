/*
 * Runs the player's role screen in an NGUI panel with role, skill and friend tabs. Awake caches
 * widgets by fixed hierarchy paths and wires click handlers. Start then fills the header, role
 * page and skill list from PlayerData.playerInfo. Each upgrade, purchase or reset sends a
 * NetService packet and adds a Messenger listener that removes itself on the reply, updates
 * PlayerData and redraws the labels it touched. currType, currItemId and currSkillId decide what
 * OnItemClick and OnBtnClick act on. skillItems links skill ids to their row labels.
 */
using pb;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

public class RolePanel : MonoBehaviour
{

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null while no panel exists.
    /// </summary>
    public static RolePanel instance = null;

	/// <summary>
	/// Tells OnItemClick whether a clicked object's name is a role item number or a skill id.
	/// </summary>
	enum CurrType{
		role,
		skill,
		friend,
	};
	
	/// <summary>
	/// Only the labels of a skill row that change with its level, so replies can update them
	/// without searching the hierarchy.
	/// </summary>
	struct SkillComponent{
		public UILabel labLv;
		public UILabel labEffect;
	}
    
    private CurrType currType;
    /// <summary>
    /// Role item picked by click, parsed from the object name (1, 2 or 3); it stays 0 until a
    /// click, and then RoleUP shows the choose-item alert.
    /// </summary>
    private int currItemId;
    /// <summary>
    /// Set to the first configured skill by InitSkillPageInfo, so it stays 0 only when
    /// PlayerSkillConfig.ids is empty.
    /// </summary>
    private int currSkillId;
    /// <summary>
    /// Filled by ShowSkillInfo and read by the upgrade and reset replies; indexing an id that was
    /// never added throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int,SkillComponent> skillItems = new Dictionary<int,SkillComponent>();
    /// <summary>
    /// Filled lazily by BuyReputationPageComponent; a null first slot means the purchase page has
    /// not been wired yet.
    /// </summary>
    private GameObject[] buyBtns = new GameObject[4];

	private Transform thisTF;
    
    // tab
    private UIToggle togRole,togSkill,togFriend;

    //head
    private UISprite icon;
    private UILabel  labName,fc,power,exp,roleLv,badge;
    private GameObject btnPowerAdd;
    /// <summary>
    /// Cached bag count of the governing book, refreshed by InitRolePageInfo and checked by
    /// OnBtnClick before an upgrade is sent.
    /// </summary>
    private int governingBook;
    
    //left
    private UILabel governinglv,governinginfo;
    private UILabel prestigelv,prestigeinfo,prestigeexp;
    private UISprite junxianIcon;
    private UILabel junxianLv,junxianInfo;
    private GameObject reputationBuyPage;
    private GameObject btnRoleUP;
    
    //right
    private GameObject skillTemp;
    private GameObject btnSkillUp;
		
    /// <summary>
    /// Worked out in OnBtnPowerAdd and read later by BuyPower, after the player confirms the alert.
    /// </summary>
    private int buyPowerNeedDiamond;
		
	/// <summary>
	/// Every Find uses a fixed child path; if a child is renamed, Find returns null and the chained
	/// call throws. Assigning onClick replaces any handler already on that listener.
	/// </summary>
	private void Awake()
    {
        instance = this;

        thisTF = this.transform;
        //tab
		togRole = thisTF.Find("TabBar/role").GetComponent<UIToggle>();
		UIEventListener.Get( togRole.gameObject ).onClick = OnToggleClick;
		togSkill = thisTF.Find("TabBar/skill").GetComponent<UIToggle>();
		UIEventListener.Get( togSkill.gameObject ).onClick = OnToggleClick;
		togFriend = thisTF.Find("TabBar/friend").GetComponent<UIToggle>();
		UIEventListener.Get( togFriend.gameObject ).onClick = OnToggleClick;
		
		UIEventListener.Get( thisTF.Find("AnchorTL/Button").gameObject ).onClick = OnBtnHelp;
		UIEventListener.Get( thisTF.Find("AnchorTR/Button").gameObject ).onClick = OnBtnClose;
		
		//head
		Transform playerInfo = thisTF.Find("playerInfo");
		icon = playerInfo.Find("icon").GetComponent<UISprite>();
		labName = playerInfo.Find("name").GetComponent<UILabel>();
		fc = playerInfo.Find("fc").GetComponent<UILabel>();
		power = playerInfo.Find("power").GetComponent<UILabel>();
		exp = playerInfo.Find("exp").GetComponent<UILabel>();
		roleLv = playerInfo.Find("lv").GetComponent<UILabel>();
		badge = playerInfo.Find("badge").GetComponent<UILabel>();
		btnPowerAdd = playerInfo.Find("Button").gameObject;
		UIEventListener.Get( btnPowerAdd ).onClick = OnBtnPowerAdd;
		
		//left
		Transform PageRole = thisTF.Find("PageRole");
		
		btnRoleUP = PageRole.Find("RoleUP").gameObject;
		// Stays gray until OnItemClick picks an item that can be upgraded.
		UIManager.SetButtonColorToGray(btnRoleUP);
		
		//buyReputation page
		reputationBuyPage = PageRole.Find("BuyReputationPage").gameObject;
		reputationBuyPage.SetActive(false);
		
		Transform tf = PageRole.Find("Container/Grid");
		governinglv = tf.Find("1/lv").GetComponent<UILabel>();
		governinginfo = tf.Find("1/dalog").GetComponent<UILabel>();
		// The grid children are named "1", "2" and "3"; OnItemClick parses these names into
		// currItemId.
		UIEventListener.Get( tf.Find("1").gameObject ).onClick = OnItemClick;
		
		prestigelv = tf.Find("2/lv").GetComponent<UILabel>();
		prestigeinfo = tf.Find("2/dalog").GetComponent<UILabel>();
		prestigeexp = tf.Find("2/exp").GetComponent<UILabel>();
		UIEventListener.Get( tf.Find("2").gameObject ).onClick = OnItemClick;
		
		junxianIcon  = tf.Find("3/icon").GetComponent<UISprite>();
		junxianLv    = tf.Find("3/namelv").GetComponent<UILabel>();
		junxianInfo  = tf.Find("3/dalog").GetComponent<UILabel>();
		UIEventListener.Get( tf.Find("3").gameObject ).onClick = OnItemClick;
		
		UIEventListener.Get( btnRoleUP ).onClick = OnBtnClick;
		
		//right
		Transform PageSkill = thisTF.Find("PageSkill");
		
		skillTemp = PageSkill.Find("Container/Grid/Item").gameObject;
		btnSkillUp = PageSkill.Find("SkillUp").gameObject;
		UIEventListener.Get( btnSkillUp ).onClick = OnBtnClick;
		// RoleUP, SkillUp and SkillReset share OnBtnClick, which branches on the clicked object's
		// name.
		UIEventListener.Get( PageSkill.Find("SkillReset").gameObject ).onClick = OnBtnClick;
        
        thisTF.Find("PageFriend").gameObject.AddComponent<FriendPage>();
	}
	

	void Start()
	{
		// Role tab and role state are selected up front, matching the page that the intro
		// animation scales in.
		togRole.value = true;
		currType = CurrType.role;
		thisTF.Find("playerInfo").gameObject.SetActive(true);

		InitPlayerInfo();
		InitRolePageInfo();
		InitSkillPageInfo();

		
		// No intro animation while a guide is running.
		if(GuideManager.nowGuide != null) 
			return;

		// ScaleFrom animates from the given scale to the current one; Vector3.zero*0.3f is the
		// zero vector, so each part grows from nothing over 0.5 s with an overshooting ease.
		iTween.ScaleFrom( thisTF.Find("PageRole").gameObject, iTween.Hash("scale",Vector3.zero*0.3f,"time",0.5f,"easetype",iTween.EaseType.easeOutBack ) );
		iTween.ScaleFrom( thisTF.Find("bg").gameObject, iTween.Hash("scale",Vector3.zero*0.3f,"time",0.5f,"easetype",iTween.EaseType.easeOutBack ) );
		iTween.ScaleFrom( thisTF.Find("playerInfo").gameObject, iTween.Hash("scale",Vector3.zero*0.3f,"time",0.5f,"easetype",iTween.EaseType.easeOutBack ) );
		iTween.ScaleFrom( thisTF.Find("TabBar").gameObject, iTween.Hash("scale",Vector3.zero*0.3f,"time",0.5f,"easetype",iTween.EaseType.easeOutBack ) );
	}
	
	
	void OnToggleClick(GameObject go)
	{
		// Turns the clicked toggle on before the three values are read, so the chain below sees
		// the new selection.
		go.GetComponent<UIToggle>().value = true;
		
		if( togRole.value ){
			currType = CurrType.role;
		}else if(togSkill.value){
			currType = CurrType.skill;
		}else if(togFriend.value){
			Debug.Log("@beldario===>friend");
		}
	}
	
	void OnBtnPowerAdd(GameObject go)
	{
		// Another purchase is allowed only while the count is below the limit for the player's VIP
		// level.
		if( PlayerData.playerInfo.buyPowerCount < VipConfig.GetBuyPowerTimesLimitByID( PlayerData.playerInfo.vipLevel ) )
		{
			// Price rises by 5 for each purchase already made: a count of 0 costs 5 and a count of
			// 2 costs 15.
			buyPowerNeedDiamond = 5 * (1 + PlayerData.playerInfo.buyPowerCount);
			// BuyPower runs only if the player confirms.
			Alert.ShowAlert( LangConfig.GetString("L0006",buyPowerNeedDiamond), BuyPower, null );
			return;
		}else{
			Alert.ShowAlert( LangConfig.GetString("L0022") , Pay, null );
		}
	}
	
	private void Pay()
	{
		VipPanel.isPay = true;
		SceneManager.LoadToScene( SceneManager.Scenes.Vip );
	}
	
	void BuyPower()
	{
		
		Debug.Log("---------BuyPower");

		// Checked against the locally cached diamond balance; if it is too low, no packet is sent
		// and the player is offered the VIP scene.
		if( buyPowerNeedDiamond > PlayerData.playerInfo.diamond ){
			Alert.ShowAlert( LangConfig.GetString("L0030") , Pay , null );
			return;
		}
		
		// The listener is added before sending, and OnBuyPowerRep removes it, so it handles a
		// single reply.
		Messenger.AddListener<byte[]>( PacketID.PACKET_POWER_BUY_REP , OnBuyPowerRep );
		NetService.SendPacket( PacketID.PACKET_POWER_BUY_REQ ,null );
	}
	
	void OnBuyPowerRep( byte[] bytes )
	{
		Messenger.RemoveListener<byte[]>( PacketID.PACKET_POWER_BUY_REP , OnBuyPowerRep );
		
		var rep = NetService.ProtoDeserialize<pb.CommonRep>( bytes );
		if( rep.isSuccess ){
			// Only isSuccess is read from the reply; power and the purchase count are changed
			// locally by +5 and +1, then the header is redrawn.
			PlayerData.playerInfo.power += 5;
			PlayerData.playerInfo.buyPowerCount++;
			InitPlayerInfo();
            AutoAlert.Show( LangConfig.GetString("L0035") );			
		}
	}
	
	
	void OnBtnHelp(GameObject go)
	{
		// Tells the help panel which scene it was opened from.
		HelpPanel.enterScenes = SceneManager.Scenes.Role;
		SceneManager.LoadToScene( SceneManager.Scenes.Help );
	}
	
	
	void OnBtnClose(GameObject go)
	{
		SceneManager.LoadToScene( SceneManager.Scenes.MainCity );
	}
	
	
	/**
	 * init Player info
	 */
	public void InitPlayerInfo()
	{
		Debug.Log("----------------InitPlayerInfo"+PlayerData.playerInfo.energy.needBadge);
	
		icon.spriteName = UIManager.GetRoleHeadPicPath(PlayerData.playerInfo.isMale);
		labName.text = PlayerData.playerInfo.RoleName+" VIP "+PlayerData.playerInfo.vipLevel.ToString();
		fc.text = PlayerData.playerInfo.combatPower.ToString(); 
		badge.text = PlayerData.playerInfo.energy.needBadge.ToString();
		power.text = PlayerData.playerInfo.power.ToString()+"/"+PlayerData.playerInfo.powerLimit.ToString();
		exp.text = PlayerData.playerInfo.exp.ToString()+"/"+PlayerData.playerInfo.expLimit.ToString();
		roleLv.text = "LV:"+PlayerData.playerInfo.level.ToString();
	}
	
	/***
	 * role page
	 */
	void InitRolePageInfo()
	{
		// total is the current governing level; the next level is total+1.
		int total = PlayerData.playerInfo.governingLevel;
		governingBook = ItemConfig.GetItemInBagNumByID(ItemConfig.governingBookID);
		//left
		governinglv.text = "Lv."+total.ToString();
		
		string up;
		// The next level shows red once governing level has reached player level, the same cap
		// OnBtnClick enforces; "[FF0000]...[-]" is NGUI colour markup.
		if( total >= PlayerData.playerInfo.level ){
			up = "[FF0000]"+(total+1).ToString()+"[-]";
		}else{
			up = (total+1).ToString();
		}
		
		string str_book;
		// A book count of zero is shown red, because an upgrade then needs a purchase first.
		if( governingBook < 1 )
			str_book = "[FF0000]"+governingBook.ToString()+"[-]";
		else
			str_book = governingBook.ToString();
		
		// Troops show as the base value plus a green bonus from otherTroops.
		governinginfo.text = LangConfig.GetString("L0041", (PlayerData.playerInfo.leadTroops+"[00FF00]+"+PlayerData.playerInfo.otherTroops+"[-]"), up, str_book, SuccessRate(total));
		
		prestigelv.text = "Lv."+PlayerData.playerInfo.reputationLevel.ToString();
		prestigeinfo.text = LangConfig.GetString("L0042");
		prestigeexp.text = LangConfig.GetString("L0094")+": "+PlayerData.playerInfo.reputation.ToString()+"/"+PlayerData.playerInfo.limitReputation.ToString();
		int lv = PlayerData.playerInfo.level;
		string name = PlayerConfig.GetRankNameByID(lv);
		UIManager.LoadPicture( junxianIcon , PlayerConfig.GetRankIconByID(lv), false );
		junxianLv.text = name+" LV:"+lv.ToString();
		// Describes the current rank and the next one by looking up lv and lv+1.
		junxianInfo.text = LangConfig.GetString("L0043",name,PlayerConfig.GetPrestigeRewardByID(lv),PlayerConfig.GetRankNameByID(lv+1),PlayerConfig.GetPrestigeRewardByID(lv+1));
		
	}
	
	/// <summary>
	/// 60 minus 0.9 per governing level, rounded by Convert.ToInt32: level 0 gives 60 and level 10
	/// gives 51.
	/// </summary>
	private int SuccessRate( int lv )
	{
		return Convert.ToInt32( 60f - lv * 0.9f );
	}

	
	/***
	 * skill page
	 */
	void InitSkillPageInfo()
	{

		// Clones skillTemp once per configured skill id under the template's parent grid.
		int count = PlayerSkillConfig.ids.Count;
		int id = 0;
		GameObject obj = null;
		GameObject prentGrid = skillTemp.transform.parent.gameObject;
		for( int i=0; i<count; i++ )
		{
			id = PlayerSkillConfig.ids[i];
			obj = NGUITools.AddChild( prentGrid , skillTemp );
			// The first clone starts selected, and its id becomes currSkillId, so SkillUp works
			// without a click.
			if(i==0){
				obj.GetComponent<UIToggle>().value = true;
				currSkillId = id;
			}
			ShowSkillInfo( obj.transform , id );
			UIEventListener.Get( obj ).onClick = OnItemClick;
			obj.SetActive(true);
		}
		
		// The template is hidden after cloning so it doesn't show as a row itself; the clones were
		// activated one by one above.
		skillTemp.SetActive(false);
		// Makes the grid lay out the new children.
		prentGrid.GetComponent<UIGrid>().repositionNow = true;

	}
	
	void ShowSkillInfo( Transform tf, int id )
	{
		// Naming the clone by its skill id is what lets OnItemClick parse it back into
		// currSkillId.
		tf.name = id.ToString();
		int lv = GetPlayerSkillLvByID(id);
		UIManager.LoadPicture( tf.Find("icon").GetComponent<UISprite>() , PlayerSkillConfig.GetPicByID(id), true );
		tf.Find("name").GetComponent<UILabel>().text = PlayerSkillConfig.GetNameByID(id);
		tf.Find("dalog").GetComponent<UILabel>().text = PlayerSkillConfig.GetDialogByID(id);
		
		// Dictionary.Add throws on a duplicate key, so each id may appear only once in the config
		// and the list can be built only once.
		skillItems.Add(id, new SkillComponent(){
			labLv = tf.Find("lv").GetComponent<UILabel>(),
			labEffect = tf.Find("effect").GetComponent<UILabel>()
		} );
		
		skillItems[id].labLv.text = "Lv:"+lv.ToString();
		skillItems[id].labEffect.text = "+"+lv.ToString()+"%";
	}
	
	/// <summary>
	/// Linear search of the player's skills; returns 0 for a skill the player has no entry for.
	/// </summary>
	int GetPlayerSkillLvByID(int id)
	{
		int count = PlayerData.playerInfo.playerSkillInfo.Count;
		for(int i=0;i<count;i++)
		{
			if( id == PlayerData.playerInfo.playerSkillInfo[i].ID ){
				return PlayerData.playerInfo.playerSkillInfo[i].level;
			}
		}
		
		return 0;
	}
	
	
	void OnItemClick( GameObject go )
	{
		UISoundPlayer.PlayUiClickSound();
		switch(currType){
		case CurrType.role:
			// int.Parse throws FormatException if the clicked object's name is not a number.
			currItemId = int.Parse( go.name );
			Debug.Log("currItemId: "+currItemId);
			
			switch(currItemId)
			{
			// Items 1 and 2 have an upgrade action and enable RoleUP; item 3 and any other value
			// gray it.
			case 1:
				UIManager.ResetButtonColorToNormal(btnRoleUP); 
				break;
			case 2:
				UIManager.ResetButtonColorToNormal(btnRoleUP);
				break;
			case 3:
				UIManager.SetButtonColorToGray(btnRoleUP); 
				break;
			default:
				UIManager.SetButtonColorToGray(btnRoleUP);
				break;
			}
			
			break;
		case CurrType.skill:
			currSkillId = int.Parse( go.name );
			Debug.Log("currSkillId: "+currSkillId);
			break;
		}
	}
	
	/// <summary>
	/// Buys and uses a governing book in one request; the reply updates governing level like a
	/// normal upgrade does.
	/// </summary>
	void OnBuyGoverningBook()
	{
		
		NetService.SendPacket(PacketID.PACKET_GBOOK_BUY_USE_REQ,null);
		
		Messenger.AddListener<byte[]> ( PacketID.PACKET_GBOOK_BUY_USE_REP, OnBuyGoverningBookRep);
		
	}
	
	
	void OnBuyGoverningBookRep(byte[] bytes) 
	{
		
		Messenger.RemoveListener<byte[]> ( PacketID.PACKET_GBOOK_BUY_USE_REP, OnBuyGoverningBookRep);
		
		var rep = NetService.ProtoDeserialize<pb.PlayerUpdateRep>(bytes);
		
		if( rep.isSuccess )
		{	
			// The level-up notice appears only when the level actually changed; the page is
			// redrawn either way.
			if( PlayerData.playerInfo.governingLevel != rep.governingLevel )
			{
				PlayerData.playerInfo.governingLevel = rep.governingLevel;
				PlayerData.playerInfo.otherTroops = rep.otherTroops;
								
				AutoAlert.Show(LangConfig.GetString("L0005", LangConfig.GetString("L0078"), rep.governingLevel));
				
			}
			
			InitRolePageInfo();
			
		}
		
	}
	
	/// <summary>
	/// Handles the close button and the BtnBuyN buttons; Substring(6) removes "BtnBuy", so
	/// "BtnBuy3" becomes id 3.
	/// </summary>
	void BuyReputationPageClick( GameObject go )
	{
		string name = go.name;
		switch(name)
		{
		case "ButtonClose":
			reputationBuyPage.SetActive(false);
			break;
		default:
			OnBuyReputation( int.Parse(name.Substring(6)) );
			break;
		}
		
	}
	
	/// <summary>
	/// The page is wired the first time it is shown, then refreshed and displayed each time.
	/// </summary>
	void DisplayPage()
	{
		if(null == buyBtns[0])
		{
			BuyReputationPageComponent(reputationBuyPage.transform);
			
		}
		
		RefreshBuyReputationBtn();	
		reputationBuyPage.SetActive(true);
	}
	
	/// <summary>
	/// Only grays the buttons when isBuyDailyReputation is set; it never sets them back to normal.
	/// </summary>
	void RefreshBuyReputationBtn()
	{
		if( PlayerData.playerInfo.isBuyDailyReputation ){
			for(int i=0;i<4;i++){
				UIManager.SetButtonColorToGray(buyBtns[i]);
			}
		}
	}
	
	/// <summary>
	/// Registers the close button and the four buttons at "1/BtnBuy1" through "4/BtnBuy4", storing
	/// them at indexes 0 to 3.
	/// </summary>
	void BuyReputationPageComponent(Transform tf)
	{
		reputationBuyPage = tf.gameObject;
		UIEventListener.Get( tf.Find("ButtonClose").gameObject ).onClick = BuyReputationPageClick;
		
		tf = tf.Find("Grid");
		GameObject go = null;
		for(int i=1;i<5;i++)
		{
			go = tf.Find(i.ToString()+"/BtnBuy"+i).gameObject;
			buyBtns[i-1] = go;
			UIEventListener.Get( go ).onClick = BuyReputationPageClick;
		}
	}
	
	void OnBuyReputation( int id )
	{
		Debug.Log("OnBuyReputation:"+id);
		ReputationBuyReq packet = new ReputationBuyReq();
		
		// Maps ids 1 to 4 onto the ReputationType values; any other id leaves packet.type at its
		// default.
		switch(id)
		{
		case 1:
			packet.type = ReputationType.FIRST_TYPE;
			break;
		case 2:
			packet.type = ReputationType.SECOND_TYPE;
			break;
		case 3:
			packet.type = ReputationType.THIRD_TYPE;
			break;
		case 4:
			packet.type = ReputationType.FOURTH_TYPE;
			break;
		}
		
		NetService.SendPacket( PacketID.PACKET_REPUTATION_BUY_REQ , packet );
		Messenger.AddListener<byte[]>( PacketID.PACKET_REPUTATION_BUY_REP , OnBuyReputationRep );

	}

	void OnBuyReputationRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>( PacketID.PACKET_REPUTATION_BUY_REP , OnBuyReputationRep );
		var rep = NetService.ProtoDeserialize<pb.ReputationBuyRep>(bytes);
		if(rep.isSuccess){
			PlayerData.playerInfo.reputationLevel = rep.reputationLevel;
			PlayerData.playerInfo.reputation = rep.reputation;
			PlayerData.playerInfo.limitReputation = rep.limitReputation;
			// Set locally so that RefreshBuyReputationBtn grays the buttons at once.
			PlayerData.playerInfo.isBuyDailyReputation = true;
			
			RefreshBuyReputationBtn();
			
			InitRolePageInfo();
			
			AutoAlert.Show(LangConfig.GetString("L0035"));
		}
	}
	
	void OnBtnClick(GameObject go)
	{
		Debug.Log("OnBtnClick: "+go.name);
		switch(go.name)
		{
		case "RoleUP":
			switch(currItemId)
			{
			case 1:
				Debug.Log("up governinglv: "+currItemId);
				
				// Governing level may not go above player level.
				if(PlayerData.playerInfo.governingLevel >= PlayerData.playerInfo.level)
				{
					Alert.ShowAlert( LangConfig.GetString("L0079") );
					return;
				}
				
 				// With no book in the bag, the player is offered a purchase showing its price and
 				// name; confirming calls OnBuyGoverningBook.
 				if(1 > governingBook)
				{
					
					Alert.ShowAlert( LangConfig.GetString("L0019", ItemTimeManager.GetBuyItemInfoByID(ItemConfig.governingBookID).price, ItemConfig.GetNameByID(ItemConfig.governingBookID) ), OnBuyGoverningBook, null );
					return;
				}
				
				OnUpRole();
				break;
			case 2:
				Debug.Log("up prestigelv: "+currItemId);

				DisplayPage();
				break;
			default:
				// Reached when currItemId is 0 (nothing picked) or 3.
				Alert.ShowAlert("please choise item!");
				break;
			}
			break;
		case "SkillUp":
			// currSkillId is 0 only when no skill rows were built.
			if(currSkillId == 0){
				Alert.ShowAlert("please choise item!");
				return;
			}
			
			int lv = GetPlayerSkillLvByID(currSkillId);
			// needBadge must be above the current level: upgrading from level 2 needs at least 3.
			if( PlayerData.playerInfo.energy.needBadge <= lv ){
				Alert.ShowAlert( LangConfig.GetString("L0038",lv+1) );
				return;
			}
			
			// Skill level may not go above player level.
			if( lv >= PlayerData.playerInfo.level ){
				Alert.ShowAlert( LangConfig.GetString("L0039") );
				return;
			}
			OnUpSkill();
			break;
		case "SkillReset":
			// The sum of all skill levels is shown in the reset confirmation.
			int count = 0;
			int size = PlayerData.playerInfo.playerSkillInfo.Count;
			for(int i=0;i<size;i++){
				count += PlayerData.playerInfo.playerSkillInfo[i].level;
			}
			Alert.ShowAlert( LangConfig.GetString("L0007",count), ResetSkill, null );
			break;
		}
	}
	
	void OnUpRole()
	{
		
		Debug.Log("up role: "+currItemId);
		PlayerUpdateReq packet = new PlayerUpdateReq();
		// Only the item 1 branch of OnBtnClick calls this, so the ID sent is 1.
		packet.ID = currItemId;
		NetService.SendPacket( PacketID.PACKET_GOVERNING_UPDATE_REQ , packet );
		
		Messenger.AddListener<byte[]>( PacketID.PACKET_GOVERNING_UPDATE_REP , OnUpRoleRep );
	}
	
	void OnUpRoleRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>( PacketID.PACKET_GOVERNING_UPDATE_REP , OnUpRoleRep );
		var rep = NetService.ProtoDeserialize<pb.PlayerUpdateRep>(bytes);
		if(rep.isSuccess)
		{	//update governinglv
			if( PlayerData.playerInfo.governingLevel != rep.governingLevel )
			{
				PlayerData.playerInfo.governingLevel = rep.governingLevel;
				PlayerData.playerInfo.otherTroops = rep.otherTroops;
				AutoAlert.Show(LangConfig.GetString("L0005",LangConfig.GetString("L0078"),rep.governingLevel));
			}
			//update governingBook
			
			int count = PlayerData.playerInfo.itemsInBackpack.Count;
			for(int i=0; i<count; i++)
			{
				// Writes the server's book count into the matching backpack entry so the next
				// GetItemInBagNumByID sees it; no entry is added if the book is absent.
				if(ItemConfig.governingBookID == PlayerData.playerInfo.itemsInBackpack[i].ID)
				{
					PlayerData.playerInfo.itemsInBackpack[i].count = rep.governingBook;
					break;
				}
			}
			
			InitRolePageInfo();
		}
	}
	
	//**skill**//
	void OnUpSkill()
	{
		Debug.Log("up skill: "+currSkillId);
		PlayerUpdateReq packet = new PlayerUpdateReq();
		packet.ID = currSkillId;
		NetService.SendPacket( PacketID.PACKET_ROLE_SKILL_UPDATE_REQ , packet );
		
		Messenger.AddListener<byte[]>( PacketID.PACKET_ROLE_SKILL_UPDATE_REP , OnUpSkillRep );
	}
	
	void OnUpSkillRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>( PacketID.PACKET_ROLE_SKILL_UPDATE_REP , OnUpSkillRep );
		var rep = NetService.ProtoDeserialize<pb.PlayerUpdateRep>(bytes);
		if(rep.isSuccess){
			// Updates the player's existing entry for the skill, or appends the reply's entry for
			// a skill learned for the first time.
			if( !UpdatePlayerSkill(rep.skillInfo) )
				PlayerData.playerInfo.playerSkillInfo.Add(rep.skillInfo);
			PlayerData.playerInfo.energy.needBadge = rep.badge;
			// Row labels are found by the reply's skill id, so that id must be one built by
			// InitSkillPageInfo.
			skillItems[ rep.skillInfo.ID ].labLv.text = "Lv:"+rep.skillInfo.level;
			skillItems[ rep.skillInfo.ID ].labEffect.text = "+"+rep.skillInfo.level+"%";
			AutoAlert.Show(LangConfig.GetString("L0005",PlayerSkillConfig.GetNameByID(rep.skillInfo.ID),rep.skillInfo.level));
		}
	}
	
	bool UpdatePlayerSkill( pb.PlayerSkillInfo info)
	{
		//update
		int count = PlayerData.playerInfo.playerSkillInfo.Count;
		for(int i=0; i<count; i++)
		{
			if(info.ID == PlayerData.playerInfo.playerSkillInfo[i].ID)
			{
				PlayerData.playerInfo.playerSkillInfo[i].level = info.level;
				return true;
			}
		}
		return false;
	}
	
	void ResetSkill()
	{
		Debug.Log("reset skill");
		PlayerUpdateReq packet = new PlayerUpdateReq();
		// Only the currSkillId is sent, but the reply handler clears every skill the player has.
		packet.ID = currSkillId;
		NetService.SendPacket( PacketID.PACKET_ROLE_SKILL_RESET_REQ , packet );
		
		Messenger.AddListener<byte[]>( PacketID.PACKET_ROLE_SKILL_RESET_REP , OnResetSkillRep );
	}
	
	void OnResetSkillRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>( PacketID.PACKET_ROLE_SKILL_RESET_REP , OnResetSkillRep );
		var rep = NetService.ProtoDeserialize<pb.PlayerUpdateRep>(bytes);
		if(rep.isSuccess){
			int count = PlayerData.playerInfo.playerSkillInfo.Count;
			for(int i=0; i<count; i++)
			{
				// Each of the player's skills drops to 0, along with its row labels; rows for
				// skills with no entry already show 0.
				PlayerData.playerInfo.playerSkillInfo[i].level = 0;
				skillItems[ PlayerData.playerInfo.playerSkillInfo[i].ID ].labLv.text = "Lv:0";
				skillItems[ PlayerData.playerInfo.playerSkillInfo[i].ID ].labEffect.text = "+0%";
			}
			PlayerData.playerInfo.energy.needBadge = rep.badge;
			
			AutoAlert.Show(LangConfig.GetString("L0059"));
			
		}
	}
	
	/// <summary>
	/// Shows or hides the whole panel object; Awake and Start only run on first activation.
	/// </summary>
	public void ShowUIs(){ this.gameObject.SetActive( true ); }
	public void HideUIs(){ this.gameObject.SetActive( false ); }
	
	void OnDestroy()
	{
		instance = null;
	}
}
