/*
 * Shows the ship upgrade queue in PlayerData.playerInfo.warshipInUpdate.warShipsInProduction one
 * entry at a time, with thumbnails of the neighbouring entries and arrow buttons that move
 * currIndex. InitShipMakeQueue redraws the panel from currIndex. It runs again after arrow clicks,
 * after successful speed-up or cancel replies, and whenever ShipUpTimeManager raises onTimeOver.
 * ShipMakeWaitTime is invoked once per second and copies the countdown kept by ShipUpTimeManager
 * into the time label and progress bar. Speed-up and cancel act on ShipUpTimeManager.info; on a
 * successful reply they have ShipUpTimeManager move that entry's ships into the owned list, then
 * redraw.
 */
using UnityEngine;

public class ShipUpFactoryQueuePage : MonoBehaviour
{
	private Transform thistf;
	
	/// <summary>
	/// Index of the queue entry shown in the centre; InitShipMakeQueue sets it back to 0 when it
	/// runs past the end of the queue.
	/// </summary>
	private int currIndex;
	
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
	private UILabel  c_shipnum;
	
	private UISprite l_shipIcon;
	private UILabel l_shipnum;
	
	private UISprite r_shipIcon;
	private UILabel r_shipnum;
	
	private GameObject  shipInfoPanel;
	
	private UISlider progressBar;
	
	void Awake()
	{
		thistf = base.transform;
				
		btnL = thistf.Find ("ButtonL").gameObject;
		btnR = thistf.Find ("ButtonR").gameObject;
		btnQ = thistf.Find ("ButtonQuick").gameObject;
		btnC = thistf.Find ("ButtonCancel").gameObject;
                      
		
		Transform thisShipInfo = thistf.Find("ShipInfo");                
        shipInfoPanel = thisShipInfo.gameObject;		
		        currShipIcon = thisShipInfo.Find("shipicon").GetComponent<UISprite>();    
        currShipName = thisShipInfo.Find("shipname").GetComponent<UILabel>();
        currShipNum = thisShipInfo.Find("shipnum").GetComponent<UILabel>();
        currTime = thisShipInfo.Find("time").GetComponent<UILabel>();        
        spriteC = thistf.transform.Find("ShipInfo/SpriteC").gameObject;
		spriteL = thistf.transform.Find("ShipInfo/SpriteL").gameObject;
		spriteR = thistf.transform.Find("ShipInfo/SpriteR").gameObject;
    	c_shipIcon = spriteC.GetComponent<UISprite>();
		c_shipnum = spriteC.transform.Find("Label").GetComponent<UILabel>();
        l_shipIcon= spriteL.GetComponent<UISprite>();
		l_shipnum = spriteL.transform.Find("Label").GetComponent<UILabel>();           
		r_shipIcon = spriteR.GetComponent<UISprite>();
		r_shipnum = spriteR.transform.Find("Label").GetComponent<UILabel>();
		
		progressBar = thistf.transform.Find("ShipInfo/Progress Bar").GetComponent<UISlider>();
		
		UIEventListener.Get(btnL).onClick = OnBtnClick;
		UIEventListener.Get(btnR).onClick = OnBtnClick;
		UIEventListener.Get(btnQ).onClick = OnBtnClick;	
		UIEventListener.Get(btnC).onClick = OnBtnClick;	
	}
	
	void Start()
	{
		InitShipMakeQueue();
		// Subscribed after the first draw and removed in OnDestroy.
		ShipUpTimeManager.onTimeOver += InitShipMakeQueue;
	}
	
	#region init
	private pb.WarShipInfo currWarshipinfo;
	public void InitShipMakeQueue()
	{		
		uint num = (uint)PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count;
        if (0 < num)
        {            			
            btnQ.SetActive(true);
            btnC.SetActive(true);
			
			// Both neighbours are hidden first and shown again below only when such an entry
			// exists.
			btnL.SetActive(false);
			btnR.SetActive(false);
			spriteL.SetActive(false);
			spriteR.SetActive(false);	
			spriteC.SetActive(true);
			shipInfoPanel.SetActive(true);
			
			// With 2 entries left and currIndex 2 after a removal, the index goes back to 0.
			if(currIndex > (int)num -1){
				currIndex = 0;
			}                       			
			
			currWarshipinfo = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[currIndex];
			
			UIManager.LoadPicture(c_shipIcon,OwnShipConfig.GetIconByID(currWarshipinfo.ID),false);			
			c_shipnum.text = "×" + currWarshipinfo.count;			
		
			UIManager.LoadPicture(currShipIcon,OwnShipConfig.GetPicByID(currWarshipinfo.ID),true);
			currShipName.text = OwnShipConfig.GetNameByID(currWarshipinfo.ID);
			currShipNum.text = "×" + currWarshipinfo.count;
						
            // With 3 entries and currIndex 1, the left slot shows entry 0 and the right slot shows
            // entry 2; with a single entry neither is shown.
            if (0 < currIndex)
            {				
				UIManager.LoadPicture(l_shipIcon,OwnShipConfig.GetIconByID(PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[currIndex -1].ID),false);				
				l_shipnum.text = "×" + PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[currIndex -1].count;
				spriteL.SetActive(true);
				btnL.SetActive(true);
            }					
			
			if(num-1 > currIndex){
				UIManager.LoadPicture(r_shipIcon,OwnShipConfig.GetIconByID(PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[currIndex+1].ID),false);					
				r_shipnum.text = "×" + PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[currIndex+1].count;
				spriteR.SetActive(true);
				btnR.SetActive(true);
			}			
							
			// InitShipMakeQueue runs often, so the check keeps repeating invokes from stacking;
			// the first call runs at once (delay 0), then every second.
			if (!IsInvoking("ShipMakeWaitTime"))
            {               
                InvokeRepeating("ShipMakeWaitTime", 0, 1);
            }	
        }
        else
        {
            Debug.Log("@dev===>ShipMakeQueue is empty!");
			
			ClearPanleData();
        }		
	}	
	#endregion	
	#region time	
	/// <summary>
	/// Updates the time and progress only while the manager's timed entry is the one displayed and
	/// time remains; otherwise it stops repeating, shows the L0077 text and empties the bar.
	/// </summary>
	void ShipMakeWaitTime()
	{				
        if (ShipUpTimeManager.info == null)
        {
            return;
        }
		
        if (ShipUpTimeManager.info.uID == currWarshipinfo.uID && 0 < ShipUpTimeManager.info.leftTime)
        {
            currTime.text = Func.GetFormatTime(ShipUpTimeManager.info.leftTime);				
			// The difference is converted to float before dividing, so total 100 and left 25 give
			// 75/100 = 0.75.
			progressBar.value = System.Convert.ToSingle(ShipUpTimeManager.info.totalTime-ShipUpTimeManager.info.leftTime)/ShipUpTimeManager.info.totalTime;			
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
        // Removes itself as listener first, then redraws only when the reply's ID matches the
        // entry ShipUpTimeManager is timing.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REP, OnShipBuildFinish);
        var info = NetService.ProtoDeserialize<pb.WarShipBuildFinishRep>(bytes);
        if (info.ID == ShipUpTimeManager.info.ID)
        {
            Debug.Log("@dev===>OnShipBuildFinish!!");
            InitShipMakeQueue();
        }
    }
	#endregion	
	#region BtnClick
	private void OnBtnClick(GameObject go)
    {     		
		string name = go.name;		
		
		// The clicked object's name picks the action, so the button names in Awake must match
		// these cases.
		switch(name){
			case "ButtonL":
				
				int num = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count;
				// Steps left only while the index is inside the queue; any other value goes back
				// to 0.
				if(0 < currIndex && currIndex < num)
				{
					currIndex --;
				}else{
					currIndex = 0;
				}
				
				InitShipMakeQueue();
				
				break;
			case "ButtonR":
				
				int numr = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count;
				// Steps right only while there is an entry to the right.
				if(currIndex < numr -1)
				{
					currIndex ++;
				}
				
				InitShipMakeQueue();
				
				break;
			case "ButtonQuick":
				
				// Shows the diamond cost for the remaining time; speedUp runs as the alert's
				// callback.
				Alert.ShowAlert(LangConfig.GetString("L0004",BuildApi.GetNeedDiamondBySpeed(ShipUpTimeManager.info.leftTime)),speedUp);		
			
				break;
			case "ButtonCancel":
				
				pb.WarShipBuildReq stop = new pb.WarShipBuildReq();
				// The cancel request carries the pre-upgrade ship ID from ShipUpdateConfig, plus
				// the count and uID of the manager's current entry.
				stop.ID = ShipUpdateConfig.GetBeforeShipidByAfterShipid(ShipUpTimeManager.info.ID);
				stop.count = ShipUpTimeManager.info.count;
				stop.uID = ShipUpTimeManager.info.uID;
				stop.buildID = ShipUpFactoryPanel.id;
				NetService.SendPacket(PacketID.PACKET_WARSHIP_UPDATE_CANCEL_REQ, stop);
				Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_UPDATE_CANCEL_REP, OnStopRep);
				
				break;
		}

    }
	#region speedup	
	/// <summary>
	/// Sends the speed-up request for the manager's current entry and waits for the reply in
	/// OnSpeedUpRep.
	/// </summary>
	private void speedUp(){
		pb.WarShipBuildSpeedUpReq speedup             = new pb.WarShipBuildSpeedUpReq();
        speedup.buildID                     = ShipUpFactoryPanel.id;                 
        speedup.uID       					= ShipUpTimeManager.info.uID;  
					
		NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REQ, speedup);
				
		Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP,OnSpeedUpRep);
	}
	
	void OnSpeedUpRep(byte[] bytes){
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP, OnSpeedUpRep);
		var info = NetService.ProtoDeserialize<pb.WarShipBuildSpeedUpRep>(bytes);
		if(info.isSuccess){
			Debug.Log("@dev===>OnSpeedUpRep!!");	
			// true credits the upgraded ship ID to the owned list.
			ShipUpTimeManager.RemovewarShipsInUpdate(info.uID,info.producID,true);  
			InitShipMakeQueue();
		}
	}
	#endregion
	void OnStopRep(byte[] bytes){
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_UPDATE_CANCEL_REP, OnStopRep);
		var info = NetService.ProtoDeserialize<pb.WarShipBuildRep>(bytes);
		// Acts only when the reply is for the entry the manager is still timing.
		if(info.isSuccess && info.uID == ShipUpTimeManager.info.uID){
			Debug.Log("@dev===>OnStopRep!!");	
			// false credits the pre-upgrade ship ID, because the upgrade was cancelled.
			ShipUpTimeManager.RemovewarShipsInUpdate(info.uID,info.producID,false);  
			InitShipMakeQueue();
		}        
	}
	#endregion	
	/// <summary>
	/// Stops the per-second invoke, drops the displayed entry and hides the buttons and the info
	/// panel, whose children include the three thumbnails.
	/// </summary>
	private void ClearPanleData()
    {
		CancelInvoke("ShipMakeWaitTime");
        currWarshipinfo = null;		
        btnL.SetActive(false);
        btnR.SetActive(false);	
		btnQ.SetActive(false);	
		btnC.SetActive(false);
		shipInfoPanel.SetActive(false);		
    }
		
	void OnDestroy(){
		ShipUpTimeManager.onTimeOver -= InitShipMakeQueue;
	}
	
}
