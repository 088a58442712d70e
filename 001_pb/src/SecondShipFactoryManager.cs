/*
 * Runs a once-per-second static countdown for the second production queue, warshipInProduc2.
 * StartTime registers a TimerManager callback when none is registered and the queue has entries.
 * OnTimer finds the entry whose uID equals producID, caches it in info, and decrements its
 * leftTime on each tick. At zero it sends a finish request on every tick until the reply arrives,
 * listening for that reply once. A successful reply moves the ships into the owned list, notifies
 * onTimeOver subscribers and shows an alert. RemoveWarShipsInProduction and
 * UpdateWarShipsInProduction edit the queue and producID, then call StartTime, which clears info
 * so the next tick looks up the current entry again.
 */
using UnityEngine;
using System.Collections.Generic;


public static class SecondShipFactoryManager {

	public delegate void OnTimeOver();
	public static OnTimeOver onTimeOver = null;

	private static uint timeID = 0;
	private static bool waitingFinishRep = false;
	/// <summary>
	/// Queue entry currently counting down, or null until OnTimer resolves it; UI pages read it
	/// directly.
	/// </summary>
	public static pb.WarShipInfo info;

	public static void Init(){
		timeID = 0;
		waitingFinishRep = false;
		StartTime();
	}

	public static void StartTime(){
		// Clearing info makes the next tick re-resolve the entry after producID or the queue
		// changed, even when the timer is already running.
		info = null;
		if(timeID==0 && 0<PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count){
			// Runs one tick immediately so the first second is not skipped before the repeating
			// registration takes over.
			OnTimer();
			timeID = TimerManager.Register(1,OnTimer,-1);
		}
	}

	static void OnTimer(){
		if(null==info){
			int shipInProduction = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count;
			if(0==shipInProduction){
				// With an empty queue the timer is removed, and timeID returns to 0 so a later
				// StartTime can register it again.
				TimerManager.UnRegister(timeID);
				timeID = 0;
				return;
			}
			for(int i=0; i<shipInProduction; i++){
				if(PlayerData.playerInfo.warshipInProduc2.producID==PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[i].uID){
					info = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[i];
					break;
				}
			}
			
			// No entry matches producID yet; the tick does nothing and the lookup is retried next
			// second.
			if(null==info){
				return;
			}
		}
		
		if(0<info.leftTime){
			info.leftTime--;
		}else{
			// The request below is resent every tick while leftTime is 0, so this flag keeps the
			// reply listener from being added more than once.
			if(!waitingFinishRep){
				waitingFinishRep = true;
				Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_TWO_BUILD_FINISH_REP, OnShipBuildFinish);
			}
			pb.WarShipBuildFinishReq m_WarShipBuildFinishReq = new pb.WarShipBuildFinishReq();
			m_WarShipBuildFinishReq.ID = info.ID;
			m_WarShipBuildFinishReq.uID = info.uID;
			m_WarShipBuildFinishReq.buildID = 11;
			NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_FINISH_REQ, m_WarShipBuildFinishReq);
		}
	}

	static void OnShipBuildFinish( byte[] bytes ){
		// The listener is dropped and the flag reset on any reply, so after a failed reply the
		// next tick registers again.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_TWO_BUILD_FINISH_REP, OnShipBuildFinish);
		waitingFinishRep = false;
		pb.WarShipBuildFinishRep m_WarShipBuildFinishRep = NetService.ProtoDeserialize<pb.WarShipBuildFinishRep>(bytes);
		if(m_WarShipBuildFinishRep.isSuccess){
			Debug.Log("@dev===>OnShipBuildFinish!!");
			RemoveWarShipsInProduction(m_WarShipBuildFinishRep.uID,m_WarShipBuildFinishRep.producID,true);
			if(onTimeOver!=null){
				onTimeOver();
			}
			AutoAlert.Show(LangConfig.GetString("L0008", OwnShipConfig.GetNameByID(m_WarShipBuildFinishRep.ID)));
		}
	}

	/// <summary>
	/// overuid is the finished entry and curruid becomes the next producing uID. On success the
	/// count is added to the owned entry with the same ship ID (owned 2 + finished 5 gives 7), or
	/// the queue entry object itself is appended. In every case the entry leaves the queue and
	/// StartTime restarts the countdown.
	/// </summary>
	public static void RemoveWarShipsInProduction(long overuid,long curruid,bool isSuccess){
		PlayerData.playerInfo.warshipInProduc2.producID = curruid;
		List<pb.WarShipInfo> list = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction;
		int ID = 0;
		int index = -1;
		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			if(overuid == list[i].uID)
			{
				ID = list[i].ID;
				index = i;
				break;
			}
		}
		if(isSuccess){
			bool isBeyondIsHave = false;			
			List<pb.WarShipInfo> beyondIsHave = PlayerData.playerInfo.warShipsIsHave;
			count = beyondIsHave.Count;
			for (int i = 0; i < count; i++)
			{
				if(ID==beyondIsHave[i].ID)
				{
					isBeyondIsHave = true;
					beyondIsHave[i].count += list[index].count;
					break;
				}
			}
			if(!isBeyondIsHave)
			{
				beyondIsHave.Add(list[index]);
			}
		}
		list.RemoveAt(index);
		StartTime();
	}

	/// <summary>
	/// Sets the producing uID and appends info when no queued entry shares its uID; StartTime then
	/// re-resolves which entry counts down.
	/// </summary>
	public static void UpdateWarShipsInProduction(pb.WarShipInfo info,long curruid){
		PlayerData.playerInfo.warshipInProduc2.producID = curruid;
		bool isBeyondUIDHave = false;
		int count = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count;
		pb.WarShipInfo winfo = null;
		for (int i = 0; i < count; i++)
		{
			if(info.uID == PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[i].uID)
			{
				isBeyondUIDHave = true;
				winfo = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction[i];
				winfo = info;
			}
		}
		if(!isBeyondUIDHave)
		{
			List<pb.WarShipInfo> list = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction;
			list.Add(info);
		}
		StartTime();
	}

}
