using UnityEngine;
using System.Collections.Generic;
using pb;

/// <summary>
/// The player's fleets out on the world map. One timer counts their left time down once a second;
/// when a fleet's time is up the server is asked to finish that leg (march, gather or way home),
/// and its answer is taken in and told through onTimeOver.
/// </summary>
public static class WorldMapManager
{
	public delegate void OnTimeOver(long uid);
	public static OnTimeOver onTimeOver;

	public delegate void OnRepairShipChanged();
	public static OnRepairShipChanged onRepairShipChanged;

	/// <summary>
	/// Where the world map camera looks; set before the map opens.
	/// </summary>
	public static Point currCameraPos;

	/// <summary>
	/// The player's base on the world map.
	/// </summary>
	public static Point myBasePos
	{
		get { return PlayerData.playerInfo.currentPoint; }
	}

	/// <summary>
	/// The fleets whose time runs, the same objects as in PlayerData.playerInfo.warshipTeamInfos.
	/// </summary>
	private static List<WarshipTeamInfo> operateTeams = new List<WarshipTeamInfo>();
	private static List<long> waitDelUids = new List<long>();
	private static uint timeID = 0;

	public static bool ComparePoint(Point a, Point b)
	{
		return a.x == b.x && a.y == b.y;
	}

	public static WarshipTeamInfo GetWarshipTeamInfoByPoint(Point point)
	{
		List<WarshipTeamInfo> teams = PlayerData.playerInfo.warshipTeamInfos;
		int count = teams.Count;
		for (int i = 0; i < count; i++)
		{
			if (ComparePoint(teams[i].point, point))
			{
				return teams[i];
			}
		}
		return null;
	}

	public static WarshipTeamInfo GetWarshipTeamInfoByUid(long uid)
	{
		List<WarshipTeamInfo> teams = PlayerData.playerInfo.warshipTeamInfos;
		int count = teams.Count;
		for (int i = 0; i < count; i++)
		{
			if (teams[i].uID == uid)
			{
				return teams[i];
			}
		}
		return null;
	}

	public static void InitWarshipTeamTimer()
	{
		currCameraPos = PlayerData.playerInfo.currentPoint;
		operateTeams.Clear();
		waitDelUids.Clear();
		operateTeams.AddRange(PlayerData.playerInfo.warshipTeamInfos);
		// LoginOut clears every timer, so a new login starts from no timer.
		timeID = 0;
		StartTime();
		Messenger.AddListener<byte[]>(PacketID.PACKET_WT_FINISH_REP, OnFinishRep);
	}

	static void StartTime()
	{
		if (timeID == 0 && operateTeams.Count > 0)
		{
			timeID = TimerManager.Register(1, OnTimer, -1);
		}
	}

	static void OnTimer()
	{
		int count = operateTeams.Count;
		WarshipTeamInfo info;
		for (int i = 0; i < count; i++)
		{
			info = operateTeams[i];
			if (info.leftTime > 0)
			{
				info.leftTime--;
			}
			if (info.leftTime <= 0)
			{
				// Its time is up: the server says what comes next, and the reply brings it back in.
				waitDelUids.Add(info.uID);
				WTSpeedUpOrInwardReq req = new WTSpeedUpOrInwardReq();
				req.uID = info.uID;
				NetService.SendPacket(PacketID.PACKET_WT_FINISH_REQ, req);
			}
		}
		count = waitDelUids.Count;
		for (int i = 0; i < count; i++)
		{
			RemoveOperateWarshipTeam(waitDelUids[i]);
		}
		waitDelUids.Clear();
	}

	static void OnFinishRep(byte[] bytes)
	{
		WTSpeedUpOrInwardRep rep = NetService.ProtoDeserialize<WTSpeedUpOrInwardRep>(bytes);
		if (rep.isSuccess)
		{
			UpdateWarshipTeamInfo(rep);
			// A fleet that has ended was told of when it left the list.
			if (rep.warshipTeamInfo.status != WarshipTeamStatus.END && onTimeOver != null)
			{
				onTimeOver(rep.warshipTeamInfo.uID);
			}
		}
	}

	/// <summary>
	/// Stops counting the fleet's time (a speed-up or recall reply brings the fleet in again).
	/// </summary>
	public static void RemoveOperateWarshipTeam(long uid)
	{
		int count = operateTeams.Count;
		for (int i = 0; i < count; i++)
		{
			if (operateTeams[i].uID == uid)
			{
				operateTeams.RemoveAt(i);
				break;
			}
		}
		if (operateTeams.Count == 0 && timeID != 0)
		{
			TimerManager.UnRegister(timeID);
			timeID = 0;
		}
	}

	/// <summary>
	/// Takes in a fleet reply (set out, speed-up, recall, leg finished). A fleet that has ended is
	/// home: it leaves the list, its ships are at home again and onTimeOver tells of it. Any other
	/// takes the fleet's place and its time runs. Damaged ships join the repair list; a battle report joins the mail.
	/// </summary>
	public static void UpdateWarshipTeamInfo(WTSpeedUpOrInwardRep rep)
	{
		WarshipTeamInfo info = rep.warshipTeamInfo;
		List<WarshipTeamInfo> teams = PlayerData.playerInfo.warshipTeamInfos;
		int index = -1;
		int count = teams.Count;
		for (int i = 0; i < count; i++)
		{
			if (teams[i].uID == info.uID)
			{
				index = i;
				break;
			}
		}
		RemoveOperateWarshipTeam(info.uID);

		if (info.status == WarshipTeamStatus.END)
		{
			if (index >= 0)
			{
				teams.RemoveAt(index);
			}
			count = info.formationInfos.Count;
			for (int i = 0; i < count; i++)
			{
				if (info.formationInfos[i].loc != 7)
				{
					FormationDeployManager.UpdateWarShipsIsHave(info.formationInfos[i].shipID, info.formationInfos[i].shipCount, true);
				}
			}
			FormationDeployManager.InitMotherShipUseInfo();
			if (onTimeOver != null)
			{
				onTimeOver(info.uID);
			}
		}
		else
		{
			if (index >= 0)
			{
				teams[index] = info;
			}
			else
			{
				teams.Add(info);
			}
			operateTeams.Add(info);
			StartTime();
		}

		if (rep.warshipRepairInfo.Count > 0)
		{
			PlayerData.playerInfo.warshipRepairInfo.AddRange(rep.warshipRepairInfo);
			if (onRepairShipChanged != null)
			{
				onRepairShipChanged();
			}
		}
		if (rep.mailInfo != null)
		{
			MailManager.UpdateMailInfo(rep.mailInfo);
		}
	}
}
