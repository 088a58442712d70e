/*
 * Keeps the player's buff list in PlayerData counting down through a single TimerManager timer,
 * and merges buff updates into that list. Init must run first, because it creates the removal
 * buffer that OnTimer uses. The timer is registered only while buffs exist, and it unregisters
 * itself on the first tick that finds the list empty.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public static class BaseStateManager 
{
	public delegate void UpdateBaseBuff(int id);

	public static UpdateBaseBuff updateBaseBuff = null;

	static uint 			timeID;
	static List<BuffInfo>	removeBuffInfos;

	public static void Init()
	{
		removeBuffInfos = new List<BuffInfo> ();
		timeID = 0;
		StartTime ();
	}

	static void StartTime ()
	{
		// A timeID of zero means no timer is active. OnTimer also runs once immediately, before
		// the timer is registered.
		if (timeID == 0 && 0 < PlayerData.playerInfo.buffInfos.Count) {
			OnTimer ();
			timeID = TimerManager.Register (1, OnTimer, -1);
		}
	}

	static void OnTimer ()
	{
		int num = PlayerData.playerInfo.buffInfos.Count;
		if (num == 0) {
			TimerManager.UnRegister (timeID);
			timeID = 0;
			return;
		}
		for (int i=0; i<num; i++) {
			if (0 < PlayerData.playerInfo.buffInfos[i].leftTime) {
					PlayerData.playerInfo.buffInfos[i].leftTime--;
			} else {
				// Expired entries are gathered here and removed afterwards, because removing them
				// inside this loop would shift the indices it is walking.
				removeBuffInfos.Add (PlayerData.playerInfo.buffInfos [i]);
			}
		}
		num = removeBuffInfos.Count;
		if (num == 0) {
			return;
		}
		for (int j=0; j<num; j++) {
			RefreshPlayerBuffList (removeBuffInfos [j]);
		}
		removeBuffInfos.Clear ();
	}


	public static void RefreshPlayerBuffList(BuffInfo info)
	{
		if(info == null)
		{
			return ;
		}
		bool	find	=	false;
		int		num 	= 	PlayerData.playerInfo.buffInfos.Count;
		for(int i=0; i<num; i++)
		{
			if(info.ID == PlayerData.playerInfo.buffInfos[i].ID)
			{
				find	=	true;
				// A match with leftTime above zero replaces its timing, and zero or less removes
				// it. An unknown ID is appended even with zero leftTime, and the next tick then
				// removes it.
				if(0 < info.leftTime)
				{
					PlayerData.playerInfo.buffInfos[i].leftTime	 	= 	info.leftTime;
					PlayerData.playerInfo.buffInfos[i].totalTime		=	info.totalTime;
				}else
				{
					PlayerData.playerInfo.buffInfos.RemoveAt(i);
				}
				break;
			}
		}
		if(find == false)
		{
			PlayerData.playerInfo.buffInfos.Add(info);
		}
		StartTime ();
		if(updateBaseBuff != null)
		{
			updateBaseBuff(info.ID);
		}
	}

	public static BuffInfo GetBuffInfoByID(int id)
	{
		int num = PlayerData.playerInfo.buffInfos.Count;
		for(int i=0; i<num; i++)
		{
			if(id == PlayerData.playerInfo.buffInfos[i].ID)
			{
				return PlayerData.playerInfo.buffInfos[i];
			}
		}
		return null;
	}
}
