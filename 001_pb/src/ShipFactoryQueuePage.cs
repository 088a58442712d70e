/*
 * Shows the player's warship build queue one entry at a time, with the current entry in the centre
 * and its neighbours as left and right previews. InitShipMakeQueue reads the queue list from
 * PlayerData, keeps currIndex in range, fills the widgets and starts a per-second countdown. It is
 * called from the panel's queue tab, the arrow buttons, server replies and
 * WarshipTimeManager.onTimeOver. The countdown reads WarshipTimeManager.info, which that manager
 * ticks; this page only displays it. Speed-up and cancel send a request and add a listener that
 * removes itself on the reply, then update the shared queue through
 * WarshipTimeManager.RemoveWarShipsInProduction and redraw.
 */
using UnityEngine;
using pb;

public class ShipFactoryQueuePage : MonoBehaviour 
{
	Transform thistf;
	
	/// <summary>
	/// Index into the production list; it survives redraws and is reset to 0 once it runs past the
	/// end.
	/// </summary>
	private int currIndex;
	private WarShipInfo currWarshipinfo;
	
	private UISprite currShipIcon;
	private UILabel currShipName;
	private UILabel currShipNum;
	private UILabel currTime;
	
	private GameObject btnL;
	private GameObject btnR;
	private GameObject btnQ;
	private GameObject btnC;
	private GameObject spriteC;
	private GameObject spriteL;
	private GameObject spriteR;
	private UISprite c_shipIcon;
	private UILabel c_shipnum;
	private UISprite l_shipIcon;
	private UILabel l_shipnum;
	private UISprite r_shipIcon;
	private UILabel r_shipnum;
	private GameObject shipInfoPanel;
	
	private UISlider progressBar;

	void Awake()
	{
		thistf = transform;

		btnL       = thistf.Find("ButtonL").gameObject;
		btnR       = thistf.Find("ButtonR").gameObject;
		btnQ       = thistf.Find("ButtonQuick").gameObject;
		btnC       = thistf.Find("ButtonCancel").gameObject;
		
		Transform shipInfoFT = thistf.Find("ShipInfo");
		shipInfoPanel = shipInfoFT.gameObject;
		currShipIcon = shipInfoFT.Find("shipicon").GetComponent<UISprite>();
		currShipName = shipInfoFT.Find("shipname").GetComponent<UILabel>();
		currShipNum  = shipInfoFT.Find("shipnum").GetComponent<UILabel>();
		currTime     = shipInfoFT.Find("time").GetComponent<UILabel>();
		
		spriteC = shipInfoFT.Find("SpriteC").gameObject;
		spriteL = shipInfoFT.Find("SpriteL").gameObject;
		spriteR = shipInfoFT.Find("SpriteR").gameObject;
		
		c_shipIcon = spriteC.GetComponent<UISprite>();
		c_shipnum  = spriteC.transform.Find("Label").GetComponent<UILabel>();
		
		l_shipIcon = spriteL.GetComponent<UISprite>();
		l_shipnum  = spriteL.transform.Find("Label").GetComponent<UILabel>();
		r_shipIcon = spriteR.GetComponent<UISprite>();
		r_shipnum  = spriteR.transform.Find("Label").GetComponent<UILabel>();
		
		progressBar = shipInfoFT.Find("Progress Bar").GetComponent<UISlider>();
		
		UIEventListener.Get(btnL).onClick = OnBtnClick;
		UIEventListener.Get(btnR).onClick = OnBtnClick;
		UIEventListener.Get(btnQ).onClick = OnBtnClick;
		UIEventListener.Get(btnC).onClick = OnBtnClick;
		
		// Subscribed here and removed in OnDestroy, so a finished build redraws this page only
		// while the page exists.
		WarshipTimeManager.onTimeOver += InitShipMakeQueue;
	}
		
	public void InitShipMakeQueue()
	{
		int total = PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count;
		Debug.Log("@beldario===>InitShipMakeQueue"+total);
		// An empty queue hides every control through ClearPanleData.
		if(0 < total)
		{
			// Arrows and side previews start hidden and are turned back on below only when a
			// neighbour exists.
			btnQ.SetActive(true);
			btnC.SetActive(true);			
			btnL.SetActive(false);
			btnR.SetActive(false);
			
			spriteL.SetActive(false);
			spriteR.SetActive(false);
			spriteC.SetActive(true);
			
			shipInfoPanel.SetActive(true);
			
			// Example: with currIndex 2 and a list of three, one removal leaves total 2, so 2 > 1
			// and the view jumps to the first entry, not the last.
			if(currIndex > total - 1)
			{
				currIndex = 0;
			}
			
			currWarshipinfo = PlayerData.playerInfo.warshipInProduc.warShipsInProduction[currIndex];
			UIManager.LoadPicture(c_shipIcon, OwnShipConfig.GetIconByID(currWarshipinfo.ID),false);
			c_shipnum.text = "×"+currWarshipinfo.count.ToString();
			string picname = OwnShipConfig.GetPicByID(currWarshipinfo.ID);
			UIManager.LoadPicture(currShipIcon, picname, true);
			
			currShipName.text = OwnShipConfig.GetNameByID(currWarshipinfo.ID);
			currShipNum.text = "×"+currWarshipinfo.count.ToString();
			
			// The left preview appears only if an earlier entry exists; at currIndex 0 it stays
			// hidden.
			if(0 < currIndex)
			{
				int idl = PlayerData.playerInfo.warshipInProduc.warShipsInProduction[currIndex-1].ID;
				UIManager.LoadPicture(l_shipIcon, OwnShipConfig.GetIconByID(idl), false);
				l_shipnum.text = "×"+PlayerData.playerInfo.warshipInProduc.warShipsInProduction[currIndex-1].count.ToString();
				spriteL.SetActive(true);
				btnL.SetActive(true);
			}
			
			// With total 3, the right preview shows at currIndex 0 and 1 but not at 2.
			if(total-1 > currIndex)
			{
				int idr = PlayerData.playerInfo.warshipInProduc.warShipsInProduction[currIndex+1].ID;
				UIManager.LoadPicture(r_shipIcon, OwnShipConfig.GetIconByID(idr),false);
				r_shipnum.text = "×"+PlayerData.playerInfo.warshipInProduc.warShipsInProduction[currIndex+1].count.ToString();
				spriteR.SetActive(true);
				btnR.SetActive(true);
			}
			
			// The guard keeps repeated redraws from stacking several repeating calls; the 0 delay
			// updates the time at once, then every second.
			if(!IsInvoking("ShipMakeWaitTime"))
			{
				InvokeRepeating("ShipMakeWaitTime", 0, 1);
			}
		}
		else
		{
			Debug.Log("@beldario===>ShipMakeQueue is empty!");
			ClearPanleData();
		}
	}
	
	/// <summary>
	/// Shows the timer only while the displayed entry is the one WarshipTimeManager is timing and
	/// time remains; otherwise it stops itself, shows fixed text and empties the bar. It restarts
	/// only on a later InitShipMakeQueue.
	/// </summary>
	void ShipMakeWaitTime()
	{
		if(WarshipTimeManager.info == null)
		{
			return;
		}
		
		if(WarshipTimeManager.info.uID == currWarshipinfo.uID && WarshipTimeManager.info.leftTime > 0)
		{
			currTime.text = Func.GetFormatTime(WarshipTimeManager.info.leftTime);
			// Progress is elapsed over total; for example, totalTime 100 and leftTime 25 give
			// 0.75. The float casts make the division fractional.
			progressBar.value = (float)(WarshipTimeManager.info.totalTime - WarshipTimeManager.info.leftTime) / (float)WarshipTimeManager.info.totalTime;
		}
		else
		{
			CancelInvoke("ShipMakeWaitTime");
			currTime.text = LangConfig.GetString("L0077");
			progressBar.value = 0;
		}
	}
	
	void OnShipBuildFinish(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REP,OnShipBuildFinish);
		WarShipBuildFinishRep data = NetService.ProtoDeserialize<WarShipBuildFinishRep>(bytes);
		if(data.isSuccess)
		{
			Debug.Log("@beldario===>OnShipBuildFinish!!");
			InitShipMakeQueue();
		}
	}
	
	void OnBtnClick(GameObject go)
	{
		// Buttons are told apart by GameObject name, so renaming them in the scene breaks this
		// switch.
		string name = go.name;
		int max = 0;
		switch(name)
		{
			case "ButtonL":
				max = PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count;
				// Steps left only when the index lies in 1..max-1; any other value snaps to 0.
				if(0 < currIndex && currIndex < max)
				{
					currIndex--;
				}
				else
				{
					currIndex = 0;
				}
				InitShipMakeQueue();
			break;
			case "ButtonR":
				max = PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count;
				// Steps right up to the last index; the redraw then refreshes the previews and
				// arrows.
				if(currIndex < max-1)
				{
					currIndex++;
				}
				InitShipMakeQueue();
			break;
			case "ButtonQuick":
				// The diamond cost uses the remaining time of the entry the manager is timing,
				// which may differ from the one shown; speedUp runs only if the alert is
				// confirmed.
				Alert.ShowAlert(LangConfig.GetString("L0004",BuildApi.GetNeedDiamondBySpeed(WarshipTimeManager.info.leftTime)),speedUp,null);
			break;
			case "ButtonCancel":
				WarShipBuildCancelReq stopReq = new WarShipBuildCancelReq();
				// Cancels the entry the manager is timing, not necessarily the displayed one.
				stopReq.uID = WarshipTimeManager.info.uID;
				stopReq.buildID = ShipFactoryPanel.id;
				NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REQ, stopReq);
				Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REP, OnStopRep);
			break;
		}
	}
		
	void speedUp()
	{
		WarShipBuildSpeedUpReq speedUpReq = new WarShipBuildSpeedUpReq();
		speedUpReq.uID = WarshipTimeManager.info.uID;
		speedUpReq.buildID = ShipFactoryPanel.id;
		NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REQ, speedUpReq);
		Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP, OnSpeedUpRep);
	}	
	
	void OnSpeedUpRep(byte[] bytes)
	{
		// Removed first so each request is handled by one reply.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP, OnSpeedUpRep);
		WarShipBuildSpeedUpRep data = NetService.ProtoDeserialize <WarShipBuildSpeedUpRep>(bytes);
		if(data.isSuccess)
		{
			Debug.Log("@beldario===>OnSpeedUpRep!!");
			
			// true moves the finished ships into the owned list before the queue entry is dropped.
			WarshipTimeManager.RemoveWarShipsInProduction(data.uID, data.producID, true);
			InitShipMakeQueue();
		}
	}
	
	void OnStopRep(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REP,OnStopRep);
		WarShipBuildCancelRep data = NetService.ProtoDeserialize <WarShipBuildCancelRep>(bytes);
		// The reply is applied only if it names the entry still being timed.
		if(data.isSuccess && data.uID == WarshipTimeManager.info.uID)
		{
			Debug.Log("@beldario===>OnStopRep!!");
			
			// false drops the queue entry without adding ships to the owned list.
			WarshipTimeManager.RemoveWarShipsInProduction(data.uID, data.producID, false);
			InitShipMakeQueue();
		}
	}
	
	void ClearPanleData()
	{
		CancelInvoke("ShipMakeWaitTime");
		currWarshipinfo = null;
		btnL.SetActive(false);
		btnR.SetActive(false);
		btnQ.SetActive(false);
		btnC.SetActive(false);
		
		// The side previews are children of this panel, so hiding it hides them too.
		shipInfoPanel.SetActive(false);
	}
	
	void OnDestroy()
	{
		// The delegate is static and would otherwise keep calling into this destroyed component.
		WarshipTimeManager.onTimeOver -= InitShipMakeQueue;
	}
}
