/*
 * Shows the second production queue one entry at a time, selected by currIndex. The neighbouring
 * entries appear as side icons only when they exist, and the left/right buttons step through the
 * queue. Once a second, ShipMakeWaitTime copies the remaining time and progress from
 * SecondShipFactoryManager.info while the shown entry is the one counting down. The quick-finish
 * and cancel buttons send requests about the manager's current entry. Their replies update the
 * queue through the manager and rebuild the view. The page subscribes to the manager's onTimeOver
 * in Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;
using System;

public class SecondShipFactoryQueuePage : MonoBehaviour {

	Transform thistf;

	/// <summary>
	/// Index into warshipInProduc2.warShipsInProduction of the entry shown in the centre.
	/// </summary>
	int currIndex = 0;
	pb.WarShipInfo currWarshipinfo;

	//shipinfo
	UISprite currShipIcon;
	UILabel currShipName;
	UILabel currShipNum;
	UILabel currTime;
	
	GameObject btnL;
	GameObject btnR;
	GameObject btnQ;
	GameObject btnC;

	GameObject spriteC;
	GameObject spriteL;
	GameObject spriteR;
	//current
	UISprite c_shipIcon;
	UILabel c_shipnum;
	//left
	UISprite l_shipIcon;
	UILabel l_shipnum;
	//right
	UISprite r_shipIcon;
	UILabel r_shipnum;

	GameObject shipInfoPanel;

	UISlider progressBar;

	void Awake(){
		thistf = transform;

		btnL = thistf.Find("ButtonL").gameObject;
		btnR = thistf.Find("ButtonR").gameObject;
		btnQ = thistf.Find("ButtonQuick").gameObject;
		btnC = thistf.Find("ButtonCancel").gameObject;

		Transform shipInfo = thistf.Find("ShipInfo");
		shipInfoPanel = shipInfo.gameObject;

		currShipIcon = shipInfo.Find("shipicon").GetComponent<UISprite>();
		currShipName = shipInfo.Find("shipname").GetComponent<UILabel>();
		currShipNum = shipInfo.Find("shipnum").GetComponent<UILabel>();
		currTime = shipInfo.Find("time").GetComponent<UILabel>();
		
		spriteC = shipInfo.Find("SpriteC").gameObject;
		spriteL = shipInfo.Find("SpriteL").gameObject;
		spriteR = shipInfo.Find("SpriteR").gameObject;
		
		c_shipIcon = spriteC.GetComponent<UISprite>();
		c_shipnum = spriteC.transform.Find("Label").GetComponent<UILabel>();
		l_shipIcon = spriteL.GetComponent<UISprite>();
		l_shipnum = spriteL.transform.Find("Label").GetComponent<UILabel>();
		r_shipIcon = spriteR.GetComponent<UISprite>();
		r_shipnum = spriteR.transform.Find("Label").GetComponent<UILabel>();

		progressBar = shipInfo.Find("Progress Bar").GetComponent<UISlider>();
		
		UIEventListener.Get(btnL).onClick = OnBtnClick;
		UIEventListener.Get(btnR).onClick = OnBtnClick;
		UIEventListener.Get(btnQ).onClick = OnBtnClick;
		UIEventListener.Get(btnC).onClick = OnBtnClick;

		// Rebuilds the view whenever the manager finishes a build.
		SecondShipFactoryManager.onTimeOver += InitShipMakeQueue;
	}

	/// <summary>
	/// Hides both sides first, then enables the left icon and button only when currIndex &gt; 0,
	/// and the right ones only when another entry follows. With 3 entries, index 1 shows both sides
	/// and index 2 shows only the left.
	/// </summary>
	public void InitShipMakeQueue(){
		int shipInProductionCount = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count;
		Debug.Log("@dev===>InitShipMakeQueue"+shipInProductionCount);
		if(0<shipInProductionCount){
			
			btnQ.SetActive(true);
			btnC.SetActive(true);
			btnL.SetActive(false);
			btnR.SetActive(false);
			spriteL.SetActive(false);
			spriteR.SetActive(false);
			spriteC.SetActive(true);
			shipInfoPanel.SetActive(true);

			// An index past the end, for example 2 after the queue shrinks to 2 entries, falls
			// back to the first entry, not the last.
			if(shipInProductionCount-1<currIndex){
				currIndex = 0;
			}
			
			currWarshipinfo = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[currIndex];
			UIManager.LoadPicture(c_shipIcon,OwnShipConfig.GetIconByID(currWarshipinfo.ID));
			c_shipnum.text = string.Concat("×", currWarshipinfo.count);
			UIManager.LoadPicture(currShipIcon,OwnShipConfig.GetPicByID(currWarshipinfo.ID),true);
			currShipName.text = OwnShipConfig.GetNameByID(currWarshipinfo.ID);
			currShipNum.text = string.Concat("×", currWarshipinfo.count);

			if(0<currIndex){
				UIManager.LoadPicture(l_shipIcon,OwnShipConfig.GetIconByID(PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[currIndex-1].ID));
				l_shipnum.text = 	string.Concat("×", PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[currIndex-1].count);
				spriteL.SetActive(true);
				btnL.SetActive(true);
			}
			if(shipInProductionCount-1>currIndex){
				UIManager.LoadPicture(r_shipIcon,OwnShipConfig.GetIconByID(PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[currIndex+1].ID));
				r_shipnum.text = 	string.Concat("×", PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[currIndex+1].count);
				spriteR.SetActive(true);
				btnR.SetActive(true);
			}

			// Guarded so repeated rebuilds do not stack several repeating invokes; a delay of 0
			// refreshes the time at once.
			if(!IsInvoking("ShipMakeWaitTime")){
				InvokeRepeating ("ShipMakeWaitTime", 0, 1f);
			}
		}else{
			Debug.Log("@dev===>ShipMakeQueue is empty!");
			ClearPanleData();
		}
	}

	void ShipMakeWaitTime(){
		if(SecondShipFactoryManager.info==null){
			return;
		}

		// Progress is elapsed time over total time: total 600 and left 150 give 450/600 = 0.75.
		// Converting before dividing keeps the division in floating point.
		if(SecondShipFactoryManager.info.uID==currWarshipinfo.uID && 0<SecondShipFactoryManager.info.leftTime){
			currTime.text = Func.GetFormatTime(SecondShipFactoryManager.info.leftTime);
			progressBar.value = Convert.ToSingle(SecondShipFactoryManager.info.totalTime-SecondShipFactoryManager.info.leftTime)/SecondShipFactoryManager.info.totalTime;
		}else{
			// Applies when the shown entry is not the counting one, or its time is up. The repeat
			// stops until InitShipMakeQueue is called again.
			CancelInvoke("ShipMakeWaitTime");
			currTime.text = LangConfig.GetString("L0077");
			progressBar.value = 0;
		}
	}

	#region 完成造船
	void OnShipBuildFinish( byte[] bytes ){
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REP, OnShipBuildFinish);
		pb.WarShipBuildFinishRep m_WarShipBuildFinishRep = NetService.ProtoDeserialize<pb.WarShipBuildFinishRep>(bytes);
		if(m_WarShipBuildFinishRep.isSuccess){
			Debug.Log("@dev===>OnShipBuildFinish!!");
			InitShipMakeQueue();
		}
	}
	#endregion 完成造船

	#region ”快速完成“ & ”取消建造“ 按钮
	void OnBtnClick( GameObject go ){
		string goName = go.name;
		int shipMakeNum = 0;
		switch (goName) {
		// Steps back when the index is inside the queue; otherwise resets to 0.
		case "ButtonL":
			shipMakeNum = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count;
			if(0<currIndex && currIndex<shipMakeNum){
				currIndex--;
			}else{
				currIndex = 0;
			}
			InitShipMakeQueue();
			break;
		case "ButtonR":
			shipMakeNum = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count;
			// Steps forward only while another entry follows.
			if(currIndex<shipMakeNum-1){
				currIndex++;
			}
			InitShipMakeQueue();
			break;
		case "ButtonQuick":
			// The diamond cost comes from the manager's counting entry, which may differ from the
			// entry on screen. speedUp runs only if the alert is confirmed.
			Alert.ShowAlert(LangConfig.GetString("L0004",BuildApi.GetNeedDiamondBySpeed(SecondShipFactoryManager.info.leftTime)),speedUp);
			break;
		case "ButtonCancel":
			// Cancels the manager's counting entry; the reply is handled in OnStopRep.
			pb.WarShipBuildCancelReq m_ShipStopReq = new pb.WarShipBuildCancelReq();
			m_ShipStopReq.uID = SecondShipFactoryManager.info.uID;
			m_ShipStopReq.buildID = ShipFactoryPanel.id;
			NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REQ, m_ShipStopReq);
			Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REP, OnStopRep);
			break;
		}
	}
	#endregion

	#region 快速完成
	void speedUp(){
		pb.WarShipBuildSpeedUpReq pkt=new pb.WarShipBuildSpeedUpReq();
		pkt.uID = SecondShipFactoryManager.info.uID;
		pkt.buildID = ShipFactoryPanel.id;
		NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REQ, pkt);
		Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP,OnSpeedUpRep);
	}

	void OnSpeedUpRep( byte[] bytes ){
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP,OnSpeedUpRep);
		pb.WarShipBuildSpeedUpRep m_WarShipBuildSpeedUpRep = NetService.ProtoDeserialize<pb.WarShipBuildSpeedUpRep>(bytes);
		if(m_WarShipBuildSpeedUpRep.isSuccess){
			Debug.Log("@dev===>OnSpeedUpRep!!");
			// Passes true, so the sped-up ships are credited to the owned list, and the reply's
			// producID becomes the next entry to count.
			SecondShipFactoryManager.RemoveWarShipsInProduction(m_WarShipBuildSpeedUpRep.uID,m_WarShipBuildSpeedUpRep.producID,true);
			InitShipMakeQueue();
		}
	}
	#endregion

	#region 停止建造
	void OnStopRep( byte[] bytes ){
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REP, OnStopRep);
		pb.WarShipBuildCancelRep m_ShipStopRep = NetService.ProtoDeserialize<pb.WarShipBuildCancelRep>(bytes);
		// Applied only when the reply names the entry still counting. Passing false removes it
		// from the queue without crediting ships.
		if(m_ShipStopRep.isSuccess && m_ShipStopRep.uID == SecondShipFactoryManager.info.uID){
			Debug.Log("@dev===>OnStopRep!!");
			SecondShipFactoryManager.RemoveWarShipsInProduction(m_ShipStopRep.uID,m_ShipStopRep.producID,false);
			InitShipMakeQueue();
		}
	}
	#endregion

	#region 无建造数据
	/// <summary>
	/// Used when the queue is empty: stops the countdown and hides every control and the info
	/// panel.
	/// </summary>
	void ClearPanleData(){
		CancelInvoke("ShipMakeWaitTime");
		currWarshipinfo = null;
		btnL.SetActive(false);
		btnR.SetActive(false);
		btnQ.SetActive(false);
		btnC.SetActive(false);
		shipInfoPanel.SetActive(false);
	}
	#endregion

	void OnDestroy(){
		// Unsubscribing keeps the static manager from calling into a destroyed page.
		SecondShipFactoryManager.onTimeOver -= InitShipMakeQueue;
	}

}
