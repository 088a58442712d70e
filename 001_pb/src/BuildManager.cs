using UnityEngine;
using System.Collections.Generic;
using pb;

/// <summary>
/// Callbacks of one kind of building event, each called with the building ID. Adding a callback
/// that is already there does not add it twice.
/// </summary>
public class BuildEventer
{
	private Callback<int> callbacks;

	public void addCallback(Callback<int> callback)
	{
		callbacks -= callback;
		callbacks += callback;
	}

	public void delCallback(Callback<int> callback)
	{
		callbacks -= callback;
	}

	public void Call(int id)
	{
		if (callbacks != null)
		{
			callbacks(id);
		}
	}
}

/// <summary>
/// City buildings being upgraded. One timer counts their left time down once a second; at zero the
/// server is asked to finish the upgrade. The screens hear of it through the eventers: operate when
/// an upgrade starts, onTime on each tick, complete when an upgrade ends (finished, sped up or
/// cancelled).
/// </summary>
public static class BuildManager
{
	public static BuildEventer completeEventer = new BuildEventer();
	public static BuildEventer operateEventer = new BuildEventer();
	public static BuildEventer onTimeEventer = new BuildEventer();

	/// <summary>
	/// The player's own BuildInfo objects that are upgrading, so every screen sees the same left
	/// time.
	/// </summary>
	public static List<BuildInfo> operateBuilds = new List<BuildInfo>();
	/// <summary>
	/// Buildings whose finish request is sent and not yet answered; each is asked once.
	/// </summary>
	private static List<long> waitFinishUids = new List<long>();
	private static uint timeID = 0;

	public static void initBuilds()
	{
		operateBuilds.Clear();
		waitFinishUids.Clear();
		List<BuildInfo> builds = PlayerData.playerInfo.buildInfos;
		int count = builds.Count;
		for (int i = 0; i < count; i++)
		{
			if (builds[i].isOperate)
			{
				operateBuilds.Add(builds[i]);
			}
		}
		// LoginOut clears every timer, so a new login starts from no timer.
		timeID = 0;
		StartTime();

		Messenger.AddListener<byte[]>(PacketID.PACKET_BUILD_OP_REP, OnOperateRep);
		Messenger.AddListener<byte[]>(PacketID.PACKET_BUILD_OP_FINISH_REP, OnFinishRep);
	}

	/// <summary>
	/// In use: city upgrades plus resource building operations; room: base plus other build slots
	/// (the same count MainUi shows). A full queue offers the VIP page.
	/// </summary>
	public static bool CanBuilding()
	{
		if (operateBuilds.Count + ResTimeManager.operateResources.Count < PlayerData.playerInfo.baseBuildCount + PlayerData.playerInfo.otherBuildCount)
		{
			return true;
		}
		Alert.ShowAlert(LangConfig.GetString("L0023"), Pay);
		return false;
	}

	static void Pay()
	{
		VipPanel.isPay = true;
		SceneManager.LoadToScene(SceneManager.Scenes.Vip);
	}

	public static void BuildUpgrade(int id)
	{
		BuildInfo info = BuildApi.GetBuildInfoByID(id);
		BuildOperateReq req = new BuildOperateReq();
		req.uID = info.uID;
		req.ID = info.ID;
		NetService.SendPacket(PacketID.PACKET_BUILD_OP_REQ, req);
	}

	static void OnOperateRep(byte[] bytes)
	{
		BuildOperateRep rep = NetService.ProtoDeserialize<BuildOperateRep>(bytes);
		if (rep.isSuccess)
		{
			BuildInfo info = UpdateBuildInfo(rep.buildInfo);
			if (!operateBuilds.Contains(info))
			{
				operateBuilds.Add(info);
				StartTime();
			}
			operateEventer.Call(info.ID);
		}
	}

	static void StartTime()
	{
		if (timeID == 0 && operateBuilds.Count > 0)
		{
			timeID = TimerManager.Register(1, OnTimer, -1);
		}
	}

	static void OnTimer()
	{
		int count = operateBuilds.Count;
		BuildInfo info;
		for (int i = 0; i < count; i++)
		{
			info = operateBuilds[i];
			if (info.updateLeftTime > 0)
			{
				info.updateLeftTime--;
				onTimeEventer.Call(info.ID);
			}
			if (info.updateLeftTime <= 0 && !waitFinishUids.Contains(info.uID))
			{
				waitFinishUids.Add(info.uID);
				BuildOperateReq req = new BuildOperateReq();
				req.uID = info.uID;
				req.ID = info.ID;
				NetService.SendPacket(PacketID.PACKET_BUILD_OP_FINISH_REQ, req);
			}
		}
	}

	static void OnFinishRep(byte[] bytes)
	{
		BuildOperateCompleteRep rep = NetService.ProtoDeserialize<BuildOperateCompleteRep>(bytes);
		if (rep.isSuccess)
		{
			BuildInfo info = UpdateBuildInfo(rep.buildInfo);
			RemoveOperateBuild(info.uID);
			completeEventer.Call(info.ID);
			BuildUpgradeTips(info);
		}
	}

	/// <summary>
	/// Tells of the new level; a higher centre also shows the city buildings it unlocks on the
	/// building page.
	/// </summary>
	public static void BuildUpgradeTips(BuildInfo info)
	{
		AutoAlert.Show(LangConfig.GetString("L0005", BuildConfig.GetNameByID(info.ID), info.level));
		if (info.ID == BuildConfig.CenterID && BuildStatePage.instance != null)
		{
			int count = BuildConfig.allCityBuildIdList.Count;
			for (int i = 0; i < count; i++)
			{
				if (BuildConfig.GetNeedCenterLvByID(BuildConfig.allCityBuildIdList[i]) <= info.level)
				{
					BuildStatePage.instance.UnlockNewCityBuild(BuildConfig.allCityBuildIdList[i]);
				}
			}
		}
	}

	public static void BuildCancelSuccess(BuildInfo info)
	{
		info.isOperate = false;
		info.updateLeftTime = 0;
		RemoveOperateBuild(info.uID);
		completeEventer.Call(info.ID);
	}

	/// <summary>
	/// A speed-up finishes the upgrade at once: the player's info takes the server's values.
	/// </summary>
	public static void BuildSpeedSuccess(BuildInfo oldinfo, BuildInfo newinfo)
	{
		ResTimeManager.AssignmentBuildInfo(oldinfo, newinfo);
		RemoveOperateBuild(oldinfo.uID);
		completeEventer.Call(oldinfo.ID);
	}

	/// <summary>
	/// Copies the server's values into the player's info of that building (so references held by
	/// screens stay good), or adds it when the player has none.
	/// </summary>
	static BuildInfo UpdateBuildInfo(BuildInfo newinfo)
	{
		BuildInfo info = BuildApi.GetBuildInfoByID(newinfo.ID);
		if (info == null)
		{
			PlayerData.playerInfo.buildInfos.Add(newinfo);
			return newinfo;
		}
		ResTimeManager.AssignmentBuildInfo(info, newinfo);
		return info;
	}

	static void RemoveOperateBuild(long uid)
	{
		waitFinishUids.Remove(uid);
		int count = operateBuilds.Count;
		for (int i = 0; i < count; i++)
		{
			if (operateBuilds[i].uID == uid)
			{
				operateBuilds.RemoveAt(i);
				break;
			}
		}
		if (operateBuilds.Count == 0 && timeID != 0)
		{
			TimerManager.UnRegister(timeID);
			timeID = 0;
		}
	}
}
