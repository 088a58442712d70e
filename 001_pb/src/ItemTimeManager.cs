/*
 * Keeps the production queue in PlayerData counting down on a one-second TimerManager tick and
 * applies server results to the queue and the backpack. StartTime clears info and registers
 * OnTimer when the queue is non-empty and no timer exists. OnTimer then finds the entry whose uID
 * equals itemInProduc.producID and decrements its leftTime. At zero it asks the server to finish
 * the entry; the reply removes it, updates the backpack, and fires onTimeOver and
 * onTimeOverRefreshBag. The lookup helpers search itemsAll, itemsInBackpack or itemsInShop by item
 * ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pb;

public static class ItemTimeManager
{

    public delegate void OnTimeOver();
    public static OnTimeOver onTimeOver = null;

    public delegate void OnTimeOverRefreshBag(ItemInfo info);
    public static OnTimeOverRefreshBag onTimeOverRefreshBag;

    /// <summary>
    /// 0 means no timer is registered; StartTime registers one only in that state.
    /// </summary>
    static UInt32 timeID = 0;
    /// <summary>
    /// The entry being counted down; null makes the next tick search for it again by producID.
    /// </summary>
    public static ItemInfo info = null;

    /// <summary>
    /// Set when a new item ID is appended to the backpack; only Init clears it here.
    /// </summary>
    public static bool newItem = false;

    static bool finishListening = false;

    public static void Init()
    {
        timeID = 0;
        finishListening = false;
        newItem = false;
        StartTime();
    }

    public static void StartTime()
    {
        // Clearing info forces the next tick to re-pick the entry from producID, which matters
        // after the queue or producID changes.
        info = null;
        if(0 == timeID && 0 < PlayerData.playerInfo.itemInProduc.itemsInProduction.Count)
        {
            // Runs one tick immediately rather than waiting a second for the first one.
            OnTimer();
            timeID = TimerManager.Register(1.0f, OnTimer, -1);
        }
    }

    static void OnTimer()
    {
        if(null == info)
        {
            int sum = PlayerData.playerInfo.itemInProduc.itemsInProduction.Count;
            if(0 == sum)
            {
                // An empty queue stops the timer and resets timeID so StartTime can register again
                // later.
                TimerManager.UnRegister(timeID);
                timeID = 0;
                return;
            }

			for(int i = 0; i < sum; i++)
			{
				if(PlayerData.playerInfo.itemInProduc.producID == 
				   PlayerData.playerInfo.itemInProduc.itemsInProduction[i].uID)
				{
					info = PlayerData.playerInfo.itemInProduc.itemsInProduction[i];
					break;
				}
			}

            // No entry matches producID yet, so this tick does nothing.
            if(null == info)
                return;
        }

        // At zero, a finish request is sent on every tick until the reply removes the entry;
        // one listener waits for the reply.
        if(0 < info.leftTime)
            info.leftTime--;
        else
        {
            if(!finishListening)
            {
                finishListening = true;
                Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUILD_FINISH_REP, OnShipBuildFinish);
            }
            ItemBuildFinishReq req = new ItemBuildFinishReq();
            req.uID = info.uID;
            NetService.SendPacket(PacketID.PACKET_ITEM_BUILD_FINISH_REQ, req);
        }
    }

    static void OnShipBuildFinish(byte[] bytes)
    {
        // Clearing the flag lets the next zero-time tick subscribe again.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUILD_FINISH_REP, OnShipBuildFinish);
        finishListening = false;
        ItemBuildFinishRep rep = NetService.ProtoDeserialize<ItemBuildFinishRep>(bytes);
        if(rep.isSuccess)
        {
            Debug.Log("@dev===>OnShipBuildFinish!!");
            RemoveItemInProduction(rep.itemInfo, rep.producID);
            if(null != onTimeOver)
                onTimeOver();

            if(null != onTimeOverRefreshBag)
                onTimeOverRefreshBag(rep.itemInfo);
            	
			AutoAlert.Show(
				LangConfig.GetString("L0008", ItemConfig.GetNameByID(rep.itemInfo.ID)));
        }
    }

    /// <summary>
    /// Records the server's next producID and removes the first entry with a matching uID.
    /// StartTime then clears info, so the next tick times the new producID; a new timer is
    /// registered only if none exists. Finally the finished item is written to the backpack.
    /// </summary>
    public static void RemoveItemInProduction(ItemInfo info, long curruid)
    {
        PlayerData.playerInfo.itemInProduc.producID = curruid;

        List<ItemInfo> list = PlayerData.playerInfo.itemInProduc.itemsInProduction;
        int sum = list.Count;
        for(int i = 0; i < sum; i++)
        {
            Debug.Log("-----------------------" + info.uID + "+++++++++++++" + list[i].uID);
            if(info.uID == list[i].uID)
            {
                list.RemoveAt(i);
                break;
            }
        }
        StartTime();
        UpdateItemIsHave(info);
    }

    /// <summary>
    /// For an item ID already in the backpack the count is replaced, not added; for example, a
    /// stored count of 3 and an incoming count of 5 gives 5. An unknown ID appends the passed
    /// object itself and sets newItem.
    /// </summary>
    public static ItemInfo UpdateItemIsHave(ItemInfo info)
    {
        Debug.Log("UpdateItemIsHave->id: " + info.ID + " count: " + info.count);
        bool isNull = true;
        List<ItemInfo> itemsInBackpack = PlayerData.playerInfo.itemsInBackpack;
        int sum = itemsInBackpack.Count;

        for(int i = 0; i < sum; i++)
        {
            if(info.ID == itemsInBackpack[i].ID)
            {
                isNull = false;
                itemsInBackpack[i].count = info.count;
                return itemsInBackpack[i];
            }
        }
        if(isNull)
        {
            itemsInBackpack.Add(info);
            newItem = true;
            return info;
        }
        else
            return null;
    }

    /// <summary>
    /// producID is updated even when the uID is already queued; a duplicate returns early without
    /// calling StartTime.
    /// </summary>
    public static void UpdateItemInProduction(ItemInfo info, long curruid)
    {
        PlayerData.playerInfo.itemInProduc.producID = curruid;

        int sum = PlayerData.playerInfo.itemInProduc.itemsInProduction.Count;
        bool isNull = true;

        for(int i = 0; i < sum; i++)
        {
            if(info.uID == PlayerData.playerInfo.itemInProduc.itemsInProduction[i].uID)
            {
                isNull = false;
                return;
            }
        }

        if(isNull)
        {
            List<ItemInfo> itemsInProduction = PlayerData.playerInfo.itemInProduc.itemsInProduction;
            itemsInProduction.Add(info);
        }

        StartTime();
    }

    /// <summary>
    /// Linear search that returns the first match, or null when the ID is absent.
    /// </summary>
    public static ItemInfo GetItemInfoByID(int id)
    {
        int sum = PlayerData.playerInfo.itemsAll.Count;
        for(int i = 0; i < sum; i++)
        {
            if(id == PlayerData.playerInfo.itemsAll[i].ID)
                return PlayerData.playerInfo.itemsAll[i];
        }
        return null;
    }

    public static ItemInfo GetBagItemInfoByID(int id)
    {
        int sum = PlayerData.playerInfo.itemsInBackpack.Count;
        for(int i = 0; i < sum; i++)
        {
            if(id == PlayerData.playerInfo.itemsInBackpack[i].ID)
                return PlayerData.playerInfo.itemsInBackpack[i];
        }
        return null;
    }

    public static ItemInfo GetBuyItemInfoByID(int id)
    {
        int sum = PlayerData.playerInfo.itemsInShop.Count;
        for(int i = 0; i < sum; i++)
        {
            if(id == PlayerData.playerInfo.itemsInShop[i].ID)
                return PlayerData.playerInfo.itemsInShop[i];
        }
        return null;
    }

    /// <summary>
    /// Appends one backpack entry and one shop entry for every configured ID, without clearing the
    /// lists first. Random.Range with int bounds excludes the maximum, so counts fall in 1 to 99
    /// and prices in 1 to 19.
    /// </summary>
    public static void InitBagPanelData()
    {
        List<ItemInfo> itemsInBackpack = PlayerData.playerInfo.itemsInBackpack;
        int sum = ItemConfig.idList.Count, itemID = 0;
        ItemInfo info = null;
        for(int i = 0; i < sum; i++)
        {
            itemID = ItemConfig.idList[i];
            info = new ItemInfo();
            info.ID = itemID;
            info.count = UnityEngine.Random.Range(1, 100);
            itemsInBackpack.Add(info);
        }

        List<ItemInfo> itemsInShop = PlayerData.playerInfo.itemsInShop;
        for(int i = 0; i < sum; i++)
        {
            itemID = ItemConfig.idList[i];
            info = new ItemInfo();
            info.ID = itemID;
            info.count = 1;
            info.price = UnityEngine.Random.Range(1, 20);
            itemsInShop.Add(info);
        }
    }
}
