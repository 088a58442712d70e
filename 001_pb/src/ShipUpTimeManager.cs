/*
 * Keeps a one-second countdown for the upgrade entry now in production and moves settled entries
 * into the player's owned ships. StartTime clears info and registers OnTimer with TimerManager
 * only when no timer is registered and the queue is not empty. OnTimer finds the entry whose uID
 * equals warshipInUpdate.producID, decrements its leftTime on each tick and, at zero, sends one
 * finish request at a time. Successful finish, speed-up and cancel replies all pass through
 * RemovewarShipsInUpdate, which credits the count to warShipsIsHave, removes the entry and calls
 * StartTime so the next entry is picked. onTimeOver lets pages redraw after a finish.
 */
using System;
using System.Collections.Generic;

public static class ShipUpTimeManager
{
    public delegate void OnTimeOver();
    public static OnTimeOver onTimeOver = null;

    /// <summary>
    /// 0 means no timer is registered.
    /// </summary>
    private static uint timeID = 0;
    private static bool isWaitingFinish = false;
    /// <summary>
    /// Set to the list element itself (it is compared to null), so decrementing leftTime here
    /// changes the queue entry the page reads.
    /// </summary>
    public static pb.WarShipInfo info;

    public static void Init()
    {        
        timeID = 0;
        isWaitingFinish = false;
        StartTime();
    }

    public static void StartTime()
    {
        // A later tick picks the entry again by producID, which callers set before calling
        // StartTime; an already running timer is kept.
        info = null;
        if (timeID == 0 && 0 < PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count)
        {
            OnTimer();
            timeID = TimerManager.Register(1f, OnTimer, -1);
        }
    }

    static void OnTimer()
    {
		int num = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count;
        if (info == null)
        {
           
			// When the queue is empty the timer is unregistered, and timeID is reset so StartTime
			// can register a new one.
			if (num == 0)
            {
				TimerManager.UnRegister(timeID);
                timeID = 0;
                return;
			}
			 			
            for (int i = 0; i < num; i++)
            {
                if (PlayerData.playerInfo.warshipInUpdate.producID == PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[i].uID)
                {
                    info = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[i];                    
                    break;
                }
            }
			
            // If no entry matches producID, the tick does nothing and the timer keeps running.
            if (info == null)
            {
                return;
            }
        }

        if (0 < info.leftTime)
        {
            info.leftTime--;
        }
        else
        {            		  

            // Once leftTime reaches 0, this branch runs on every tick until a successful reply
            // removes the entry. A new listener and request are only sent when no reply is pending.
            if (isWaitingFinish)
            {
                return;
            }
            isWaitingFinish = true;
            Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_UPDATE_BUILD_FINISH_REP, OnShipBuildFinish);
            pb.WarShipBuildFinishReq req = new pb.WarShipBuildFinishReq();
            req.ID = info.ID;	
			req.uID = info.uID;
			req.buildID = 5;
            NetService.SendPacket(PacketID.PACKET_WARSHIP_BUILD_FINISH_REQ, req);
        }
    }

    static void OnShipBuildFinish(byte[] bytes)
    {
        // The flag is cleared even on failure; leftTime is still 0, so the next tick sends the
        // request again.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_UPDATE_BUILD_FINISH_REP, OnShipBuildFinish);
        isWaitingFinish = false;
        pb.WarShipBuildFinishRep rep = NetService.ProtoDeserialize<pb.WarShipBuildFinishRep>(bytes);
		if(rep.isSuccess)
		{								
			UnityEngine.Debug.Log("@dev===>OnShipBuildFinish!!");
			RemovewarShipsInUpdate(rep.uID,rep.producID,true);		
			
			if (onTimeOver != null)
			{
			   onTimeOver();
			}			
			
			AutoAlert.Show(LangConfig.GetString("L0008",OwnShipConfig.GetNameByID(rep.ID)));
		}
    }

    /// <summary>
    /// Sets producID to curruid so StartTime's next selection uses it; a uid not found in the queue
    /// only restarts the timer. With isSuccess false, the ID is mapped back to the pre-upgrade
    /// ship. Example: an entry of 3 ships whose ID is already owned with count 2 leaves that owned
    /// count at 5; otherwise a new owned entry with count 3 is added.
    /// </summary>
    public static void RemovewarShipsInUpdate(long uid,long curruid,bool isSuccess)
    {
        PlayerData.playerInfo.warshipInUpdate.producID = curruid;
        List <pb.WarShipInfo> ships = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction;

        int ID = 0;
		int index = -1;
        int num = ships.Count;

        for (int i = 0; i < num; i++)
        {
			UnityEngine.Debug.Log("-----------------------"+uid+"+++++++++++++"+ships[i].uID);

            if (uid == ships[i].uID )
            {              
                ID = ships[i].ID;
				index = i;				
                break;
            }
        }
		
		if (index == -1)
		{
			StartTime();
			return;
		}
		
		if(!isSuccess)
		{
			ID = ShipUpdateConfig.GetBeforeShipidByAfterShipid(ID);	
		}		
		
		bool isInShips = false;
		
		List <pb.WarShipInfo> shipsIsHave = PlayerData.playerInfo.warShipsIsHave;
		num = shipsIsHave.Count;
		
		for (int i = 0; i < num; i++)
		{
			if(ID == shipsIsHave[i].ID)
			{
				isInShips = true;
				// index is valid here, since a uid not found in the queue returns early.
				shipsIsHave[i].count += ships[index].count;
				break;
			}
		}
		
		if(!isInShips)
		{
			pb.WarShipInfo nship = new pb.WarShipInfo();
			nship.ID = ID;
			nship.count = ships[index].count;
			shipsIsHave.Add(nship);
        }				
		
		ships.RemoveAt(index);

        // The timer is usually still registered here, so this mainly clears info, and the next
        // tick selects the entry named by producID.
        StartTime();
    }

    /// <summary>
    /// Replaces the queue entry with the same uID, or appends the entry when none matches, then
    /// restarts selection.
    /// </summary>
    public static void UpdatewarShipsInUpdate(pb.WarShipInfo info, long curruid)
    {
        PlayerData.playerInfo.warshipInUpdate.producID = curruid;
        bool isHave = false;

		int num = PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count;
        for (int i = 0; i < num;i++)
        {
            if (info.uID == PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[i].uID)
            {
                isHave = true;
                PlayerData.playerInfo.warshipInUpdate.warShipsInProduction[i] = info;
                break;
            }
		 }
        if (!isHave)
        {
            PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Add(info);
        }

        StartTime();
    }
	
	/// <summary>
	/// Returns the count of the first owned entry with this ID, or 0 when none has it.
	/// </summary>
	public static int GetShipNumByID(int id)
	{
		List <pb.WarShipInfo> shipsIsHave = PlayerData.playerInfo.warShipsIsHave;
		int num = shipsIsHave.Count;
		
		for (int i = 0; i < num; i++)
		{
			if(id == shipsIsHave[i].ID)
			{
				return shipsIsHave[i].count;
			}
		}
		
		return 0;
	}
}
