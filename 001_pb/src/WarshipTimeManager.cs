/*
 * Keeps a single once-per-second countdown for the warship build in progress and exposes that
 * entry through the static info. StartTime registers a TimerManager timer when none is running and
 * the queue is not empty. OnTimer finds the entry whose uID equals warshipInProduc.producID and
 * lowers its leftTime. At zero it sends one finish request. The reply moves the ships to the owned
 * list through RemoveWarShipsInProduction, which calls StartTime again so info is looked up
 * afresh, and then fires onTimeOver for listening pages.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public static class WarshipTimeManager 
{
	/// <summary>
	/// 0 means no timer is registered; any other value is the handle passed to UnRegister.
	/// </summary>
	private static uint timeID;
	private static bool finishPending = false;
	public static WarShipInfo info = null;
	public delegate void OnTimeOver();
	public static OnTimeOver onTimeOver = null;

	public static void Init()
	{
		timeID = 0;
		finishPending = false;
		StartTime();
	}
	
	public static void StartTime()
	{
		// Clearing info makes the next tick look up the active entry by producID again, even when
		// the timer is already running.
		info = null;
		if(timeID == 0 && 0 < PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count)
		{
			// One direct call makes the first tick happen at once instead of a second later.
			OnTimer();
			timeID = TimerManager.Register(1, OnTimer, -1);
		}
	}
	
	static void OnTimer()
	{
		if(info == null)
		{
			int total = PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count;
			// An empty queue stops the timer and resets timeID, so a later StartTime can register
			// again.
			if(total == 0)
			{
				TimerManager.UnRegister(timeID);
				timeID = 0;
				return;
			}
			for(int i=0; i<total ;i++)
			{
				if(PlayerData.playerInfo.warshipInProduc.producID == PlayerData.playerInfo.warshipInProduc.warShipsInProduction[i].uID)
				{
					info = PlayerData.playerInfo.warshipInProduc.warShipsInProduction[i];
					break;
				}
			}
			
			// When no entry matches producID, nothing ticks and the lookup repeats on the next
			// tick.
			if(info == null)
			{
				return;
			}
		}
		
		// Example: leftTime 2 ticks to 1, then 0, and the following tick sends the finish request.
		if(info.leftTime > 0)
		{
			info.leftTime --;
		}
		else if(!finishPending)
		{
			// When leftTime is 0 this sends one finish request and adds one listener, then
			// waits for the reply before sending again.
			finishPending = true;
			Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REP, OnShipBuildFinish);
			WarShipBuildFinishReq req = new WarShipBuildFinishReq();
			req.ID = info.ID;
			req.uID = info.uID;
			req.buildID = 4;
			NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_FINISH_REQ, req);
		}
	}
	
	static void OnShipBuildFinish(byte[] bytes)
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REP,OnShipBuildFinish);
		// Cleared so the next entry's finish can be requested.
		finishPending = false;
		WarShipBuildFinishRep data = NetService.ProtoDeserialize<WarShipBuildFinishRep>(bytes);
		if(data.isSuccess)
		{
			Debug.Log("@beldario===>OnShipBuildFinish!!");
			RemoveWarShipsInProduction(data.uID, data.producID, true);
			// Fired after the removal, so subscribers redraw from the updated list.
			if(onTimeOver != null)
			{
				onTimeOver();
			}
			
			AutoAlert.Show(LangConfig.GetString("L0008",OwnShipConfig.GetNameByID(data.ID)));
		}
	}
	
	public static void RemoveWarShipsInProduction(long overuid, long curruid, bool isSuccess)
	{
		// producID is set first, so the lookup after StartTime selects the next entry.
		PlayerData.playerInfo.warshipInProduc.producID = curruid;
		List<WarShipInfo> list = PlayerData.playerInfo.warshipInProduc.warShipsInProduction;
				
		int sid = 0;
		int index = -1;
		int total = list.Count;
		for(int i=0; i<total ;i++)
		{
			if(overuid == list[i].uID)
			{
				sid = list[i].ID;
				index = i;
				break;
			}
		}
		
		if(isSuccess)
		{
			bool isadd = false;
			List<WarShipInfo> ship = PlayerData.playerInfo.warShipsIsHave;
			total = ship.Count;
			// A finished entry merges into an owned entry with the same ID by adding counts, for
			// example 5 owned plus 3 built gives 8. Otherwise the queue entry object itself joins
			// the owned list.
			for(int j=0; j<total ;j++)
			{
				if(sid == ship[j].ID)
				{
					isadd = true;
					ship[j].count += list[index].count;
					break;
				}
			}
			if(!isadd)
			{
				ship.Add(list[index]);
			}
		}
		
		// The removal comes after the merge because the merge reads list[index].
		list.RemoveAt(index);
		
		StartTime();
	}
	
	public static void UpdateWarShipsInProduction(WarShipInfo info, long curruid)
	{
		PlayerData.playerInfo.warshipInProduc.producID = curruid;
		bool isExit = false;
		int total = PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count;
		WarShipInfo copyinfo = null;
		for(int i=0; i<total ;i++)
		{
			if(info.uID == PlayerData.playerInfo.warshipInProduc.warShipsInProduction[i].uID)
			{
				isExit = true;
				copyinfo = PlayerData.playerInfo.warshipInProduc.warShipsInProduction[i];
				copyinfo = info;
			}
		}
		
		// Entries with a new uID are appended to the end of the queue.
		if(!isExit)
		{
			List<WarShipInfo> list = PlayerData.playerInfo.warshipInProduc.warShipsInProduction;
			list.Add(info);
		}
		
		// Restarts the lookup so the timer follows the producID set above.
		StartTime();
	}
}
