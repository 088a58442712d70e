/*
 * Lets the player pick a ship type from a carousel and a build amount, then sends a build request.
 * Awake builds one carousel cell per ID in OwnShipConfig.ids, all driven by a MovingControl.
 * SetScrollbarState reads the selected ID from the carousel's centre index and derives the
 * affordable maximum from energy. InitMakePage fills in stats, cost and time, and runs on enable,
 * after a carousel drag and on build completion. The scrollbar and the minus/plus buttons share
 * currShipMakeNum, with isNumClick marking changes made from code. A successful build reply adds
 * the entry to the queue manager chosen by the panel ID and switches to the queue page.
 */
using UnityEngine;
using System;

public class ShipFactoryMakePage : MonoBehaviour {

	[HideInInspector]
	public ShipFactoryPanel sfp;
	Transform thisTF;
	int shipMakeID;
	int currShipMakeNum;
	int maxCanMakeNum;
	int shipCount;
	int shipMakeNeedLv;
	/// <summary>
	/// Set when code moves the scrollbar, so the next change notification is skipped instead of
	/// recomputing the amount.
	/// </summary>
	bool isNumClick;
	ResShower resShower;
	pb.WarShipInfo info;

	//按钮
	GameObject btnL;
	GameObject btnR;

	//description
	UILabel shipNameLab;
	UILabel shipMakTimeLab;
	UILabel shipNumLab;
	UILabel shipMsg;
	//property
	UILabel sm_AtkLab;
	UILabel sm_HpLab;
	UILabel sm_HitLab;
	UILabel sm_DodgeLab;
	UILabel sm_CritLab;
	UILabel sm_ToughLab;

	UIScrollBar scrollbar;
	GameObject shipMakeBtn;

	Transform shipsParent;
	MovingControl mc;

	void Awake() {
		thisTF = transform;
		resShower = new ResShower( thisTF );
		shipCount = OwnShipConfig.ids.Count;

		shipNameLab = thisTF.Find("LabelName").GetComponent<UILabel>();
		shipMsg = thisTF.Find("LabelDescription").GetComponent<UILabel>();
		shipMakTimeLab = thisTF.Find("LabelTime").GetComponent<UILabel>();
		shipNumLab = thisTF.Find("Scroll Bar/LabelCount").GetComponent<UILabel>();
		sm_AtkLab = thisTF.Find("attr/LabelAtk").GetComponent<UILabel>();
		sm_HpLab = thisTF.Find("attr/LabelHP").GetComponent<UILabel>();
		sm_HitLab = thisTF.Find( "attr/hit" ).GetComponent<UILabel>();
		sm_DodgeLab = thisTF.Find( "attr/dodge" ).GetComponent<UILabel>();
		sm_CritLab = thisTF.Find( "attr/crit" ).GetComponent<UILabel>();
		sm_ToughLab = thisTF.Find( "attr/tough" ).GetComponent<UILabel>();
		
		shipsParent = thisTF.Find("Container/Ships");
		// Created before InitShips because every cell's MovCtrlContents is given this controller.
		mc = shipsParent.gameObject.AddComponent<MovingControl>();
		//按钮
		shipMakeBtn = thisTF.Find("ButtonOK").gameObject;
		btnL = thisTF.Find("Container/ButtonLeft").gameObject;
		btnR = thisTF.Find("Container/ButtonRight").gameObject;
		UIEventListener.Get(btnL).onClick = ShipSwitch;
		UIEventListener.Get(btnR).onClick = ShipSwitch;
		UIEventListener.Get(thisTF.Find("ButtonMinus").gameObject).onClick = ShipSwitch;
		UIEventListener.Get(thisTF.Find("ButtonPlus").gameObject).onClick = ShipSwitch;
		UIEventListener.Get(thisTF.Find("ButtonOK").gameObject).onClick = ShipSwitch;

		EventDelegate onchange = new EventDelegate( OnScrollBarChange );
		scrollbar = thisTF.Find("Scroll Bar").GetComponent<UIScrollBar>();
		scrollbar.onChange.Add( onchange );

		InitShips();

		mc.onDragFinished += InitMakePage;

		BuildManager.completeEventer.addCallback(BuildComplete);
	}

	void InitShips(){
		// The Item child serves as a template: it is cloned once per ship ID, each clone is named
		// with its ID, and the template is hidden afterwards.
		GameObject shipPrefab = thisTF.Find("Container/Ships/Grid/Item").gameObject;
		GameObject gridObj = shipPrefab.transform.parent.gameObject;
		int shipIDcount = OwnShipConfig.ids.Count; 
		int id = 0;
		for (int i = 0; i < shipIDcount; ++i)
		{
			id = OwnShipConfig.ids[i];
			GameObject cell = NGUITools.AddChild(gridObj, shipPrefab);
			cell.name = id.ToString();
			cell.AddComponent<MovCtrlContents>().movingControl = mc;
			UIManager.LoadPicture(cell.GetComponent<UISprite>(), OwnShipConfig.GetPicByID(id), true);
		}
		shipPrefab.SetActive(false);
		gridObj.GetComponent<UIGrid>().repositionNow = true;
		mc.showNum = 5;
		mc.StartSet();
	}

	void OnEnable() {
		InitMakePage();
	}
	void InitMakePage(){
		Debug.Log("InitMakePage");
		SetScrollbarState();
		// The arrows compare the config ID itself with 1 and with the number of IDs.
		if(shipMakeID == 1){
			btnL.SetActive(false);
			btnR.SetActive(true);
		}else if(shipCount == shipMakeID){
			btnL.SetActive(true);
			btnR.SetActive(false);
		}else{
			btnL.SetActive(true);
			btnR.SetActive(true);	
		}
		
		shipNameLab.text = OwnShipConfig.GetNameByID(shipMakeID);
		ShowScrollBarValue();

		sm_AtkLab.text = OwnShipConfig.GetATKByID( shipMakeID ).ToString();
		sm_HpLab.text = OwnShipConfig.GetHpByID( shipMakeID ).ToString();
		sm_HitLab.text = string.Format( "{0}%", OwnShipConfig.GetHitByID( shipMakeID ) );
		sm_DodgeLab.text = string.Format( "{0}%", OwnShipConfig.GetDodgeByID( shipMakeID ) );
		sm_CritLab.text = string.Format( "{0}%", OwnShipConfig.GetCritByID( shipMakeID ) );
		sm_ToughLab.text = string.Format( "{0}%", OwnShipConfig.GetToughByID( shipMakeID ) );
		shipMsg.text = ModelShipConfig.GetIntroductionByID(shipMakeID); 

         //造船厂等级限制
		shipMakeNeedLv = OwnShipConfig.GetLevelByID(shipMakeID);
		int shipMakeLv = BuildApi.GetBuildInfoByID(ShipFactoryPanel.id).level;
		// A factory level below the ship's required level appends the requirement and the current
		// level in red and greys the OK button. Otherwise, an amount below 1 appends the L0071
		// text in red and also greys it.
		if(shipMakeNeedLv > shipMakeLv){
			shipMsg.text += "\n"+LangConfig.GetString("L0053",BuildConfig.GetNameByID(ShipFactoryPanel.id),shipMakeNeedLv)+"[FF0000]("+LangConfig.GetString("L0076",shipMakeLv)+")[-]";
			UIManager.SetButtonColorToGray(shipMakeBtn);
		}else if(1>currShipMakeNum){
			shipMsg.text += "\n[FF0000]("+LangConfig.GetString("L0071")+")[-]";
			UIManager.SetButtonColorToGray(shipMakeBtn);
		}else{
			UIManager.ResetButtonColorToNormal(shipMakeBtn);
		}

	}
	
	void OnScrollBarChange() {
		if ( isNumClick ) {
			isNumClick = false;
		}
		else {
			// When nothing is affordable, the bar stays pinned at 1 and the amount is not
			// recomputed.
			if ( 1 > maxCanMakeNum ) {
				scrollbar.value = 1;
			}
			else {
				// The amount scales with the bar: max 40 at 0.5 gives 20. At 0.01 it rounds to 0,
				// so it is raised to 1 and the bar moves to 1/40 = 0.025.
				currShipMakeNum = Convert.ToInt32( scrollbar.value * maxCanMakeNum );
				if(currShipMakeNum==0 && 0<maxCanMakeNum){
					currShipMakeNum = 1;
					scrollbar.value = Convert.ToSingle(currShipMakeNum)/maxCanMakeNum;
				}
				ShowScrollBarValue();
			}
		}
	}

	void ShowScrollBarValue() {
		shipNumLab.text = currShipMakeNum.ToString();
		// A zero amount still shows the cost of one ship, and the single-ship time is shown in
		// red.
		if ( 0 == currShipMakeNum ) {
			resShower.Show(info.energy,1);
			shipMakTimeLab.text = "[FF0000]"+Func.GetFormatTime(info.totalTime)+"[-]";
		}
		else {
			resShower.Show(info.energy,currShipMakeNum);
			// Time scales linearly with the amount: 120 seconds × 3 gives 360.
			shipMakTimeLab.text = Func.GetFormatTime(info.totalTime*currShipMakeNum);
		}
	}
	
	void SetScrollBarValue( int num ) {
		isNumClick = true;
		currShipMakeNum = num;
		// Both callers only run when maxCanMakeNum is at least 1, so the divisor is never zero;
		// the 1f forces float division.
		scrollbar.value = currShipMakeNum / ( maxCanMakeNum * 1f );
		ShowScrollBarValue();
	}
	
	void ShipSwitch( GameObject go ) {
		string goName = go.name;
		switch ( goName ) {
		case "ButtonLeft":
			if ( 1 < shipMakeID ) {
				// The guard uses the same ID bounds as the arrow visibility; the selection itself
				// changes when the carousel re-centres.
				mc.centerIndex--;
				mc.Press(false);
			}
			break;
		case "ButtonRight":
			if ( shipCount > shipMakeID ) {
				mc.centerIndex++;
				mc.Press(false);
			}
			break;
		case "ButtonMinus":
			if ( 1 < currShipMakeNum ) {
				SetScrollBarValue( currShipMakeNum - 1 );
			}
			break;
		case "ButtonPlus":
			if ( maxCanMakeNum > currShipMakeNum ) {
				SetScrollBarValue( currShipMakeNum + 1 );
			}
			break;
		case "ButtonOK":
			if(ShipFactoryPanel.id == 4){
				//方舟建造队列已达 多造上限(VIP)+1,无法建造
				if(1+VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel) == PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count){
					Alert.ShowAlert(LangConfig.GetString("L0023"),Pay);
					return;
				}
			}else{
				//浮空母舰建造队列已达 多造上限(VIP)+1,提示用户升VIP
				if(1+VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel) == PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count){
					Alert.ShowAlert(LangConfig.GetString("L0023"),Pay);
					return;
				}
			}
			pb.WarShipBuildReq m_startShipMake = new pb.WarShipBuildReq();
			m_startShipMake.ID = shipMakeID;
			m_startShipMake.count = currShipMakeNum;
			m_startShipMake.buildID = ShipFactoryPanel.id;
			NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_REQ, m_startShipMake);
			Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_REP, OnStartShipBuild);
			break;
		}
	}

	/// <summary>
	/// Flags the VIP panel for payment before loading its scene.
	/// </summary>
	void Pay(){
		VipPanel.isPay = true;
		SceneManager.LoadToScene(SceneManager.Scenes.Vip);
	}

	/// <summary>
	/// Resets the amount to 1 and reads the selected ship from the carousel centre. The affordable
	/// maximum is capped at 100, so 250 becomes 100 and the bar sits at 0.01. With none affordable,
	/// the amount becomes 0 and the bar 1.
	/// </summary>
	void SetScrollbarState() {
		currShipMakeNum = 1;
		shipMakeID = OwnShipConfig.ids[mc.centerIndex];
		info = BuildApi.GetWarShipInfoByID(shipMakeID);
		maxCanMakeNum = Func.GetCurrMaxCanMakeNum(info.energy);
		if(100<maxCanMakeNum){
			maxCanMakeNum = 100;
		}
		if ( 0 < maxCanMakeNum ) {
			scrollbar.value = Convert.ToSingle(currShipMakeNum)/maxCanMakeNum;
		} else {
			scrollbar.value = 1;
			currShipMakeNum = 0;
		}
	}

	#region 开始建造战船
	void OnStartShipBuild( byte[] bytes ){
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_REP, OnStartShipBuild);
		pb.WarShipBuildRep m_WarShipBuildRep = NetService.ProtoDeserialize<pb.WarShipBuildRep>(bytes);
		if(m_WarShipBuildRep.isSuccess){
			// Builds the new queue entry from the reply's fields.
			pb.WarShipInfo info = new pb.WarShipInfo{
				ID = m_WarShipBuildRep.ID,
				uID = m_WarShipBuildRep.uID,
				count = m_WarShipBuildRep.count,
				leftTime = m_WarShipBuildRep.leftTime,
				totalTime = m_WarShipBuildRep.totalTime
			};
			// Panel ID 4 feeds WarshipTimeManager; every other ID feeds SecondShipFactoryManager.
			if(ShipFactoryPanel.id == 4){
				WarshipTimeManager.UpdateWarShipsInProduction(info,m_WarShipBuildRep.producID);
			}else{
				SecondShipFactoryManager.UpdateWarShipsInProduction(info,m_WarShipBuildRep.producID);
			}
			sfp.ToQueuePage();
		}
	}
	#endregion

	void BuildComplete(int nowID){
		// Unity's null comparison is true for a destroyed object, so the callback returns early
		// once the page's button is gone.
		if(null==shipMakeBtn){
			return;
		}
		InitMakePage();
	}

	void OnDestroy() {
		// Unregisters so BuildManager no longer calls into this page; resShower is destroyed and
		// released after that.
		BuildManager.completeEventer.delCallback(BuildComplete);

		resShower.Destroy();
		resShower = null;
		info = null;
	}

}
