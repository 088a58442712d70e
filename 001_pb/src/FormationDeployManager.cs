using System.Collections.Generic;
using pb;

/// <summary>
/// The formation being deployed (slots 1-6 warships, slot 7 a mothership) and the ships left to
/// place: warShipsIsHave holds the ships at home, and the motherships out with a fleet cannot be
/// chosen.
/// </summary>
public static class FormationDeployManager
{
	private const int MOTHERSHIP_LOC = 7;

	/// <summary>
	/// Placed slots, one entry per loc.
	/// </summary>
	private static List<FormationInfo> nowIndes = new List<FormationInfo>();
	/// <summary>
	/// IDs of the motherships out on the map with a fleet.
	/// </summary>
	private static List<int> usedMotherShipIDs = new List<int>();

	/// <summary>
	/// A new deploy screen starts with no slot placed.
	/// </summary>
	public static void init()
	{
		nowIndes.Clear();
	}

	/// <summary>
	/// Reads from the fleets out on the map which motherships are in use.
	/// </summary>
	public static void InitMotherShipUseInfo()
	{
		usedMotherShipIDs.Clear();
		List<WarshipTeamInfo> teams = PlayerData.playerInfo.warshipTeamInfos;
		int count = teams.Count;
		for (int i = 0; i < count; i++)
		{
			List<FormationInfo> infos = teams[i].formationInfos;
			for (int j = 0; j < infos.Count; j++)
			{
				if (infos[j].loc == MOTHERSHIP_LOC && !usedMotherShipIDs.Contains(infos[j].shipID))
				{
					usedMotherShipIDs.Add(infos[j].shipID);
				}
			}
		}
	}

	/// <summary>
	/// Places info in its slot, replacing what the slot held.
	/// </summary>
	public static void AddFormationInfo(FormationInfo info)
	{
		DelFormationInfo(info);
		nowIndes.Add(info);
	}

	public static void DelFormationInfo(FormationInfo info)
	{
		int count = nowIndes.Count;
		for (int i = 0; i < count; i++)
		{
			if (nowIndes[i].loc == info.loc)
			{
				nowIndes.RemoveAt(i);
				break;
			}
		}
	}

	public static List<FormationInfo> GetNowIndes()
	{
		return nowIndes;
	}

	/// <summary>
	/// Replaces the formation with the fullest one: each of slots 1-6 in turn takes the kind with
	/// the most ships left, as many as one slot leads (PlayerData.GetMaxTroops); slot 7 takes the
	/// first free mothership. E.g. 50 of A and 10 of B with a limit of 30 give A×30, A×20, B×10.
	/// </summary>
	public static List<FormationInfo> GetMaxInfos()
	{
		nowIndes.Clear();
		List<WarShipInfo> remain = GetRemainShips();
		int maxTroops = PlayerData.GetMaxTroops();
		for (int loc = 1; loc < MOTHERSHIP_LOC && remain.Count > 0; loc++)
		{
			WarShipInfo most = remain[0];
			for (int i = 1; i < remain.Count; i++)
			{
				if (remain[i].count > most.count)
				{
					most = remain[i];
				}
			}
			FormationInfo info = new FormationInfo();
			info.loc = loc;
			info.shipID = most.ID;
			info.shipCount = most.count < maxTroops ? most.count : maxTroops;
			nowIndes.Add(info);

			most.count -= info.shipCount;
			if (most.count <= 0)
			{
				remain.Remove(most);
			}
		}

		List<MotherShipInfo> motherShips = GetMotherShipInfos();
		if (motherShips.Count > 0)
		{
			FormationInfo info = new FormationInfo();
			info.loc = MOTHERSHIP_LOC;
			info.shipID = motherShips[0].ID;
			info.shipCount = 1;
			nowIndes.Add(info);
		}
		return nowIndes;
	}

	/// <summary>
	/// The player's motherships that are built and not out with a fleet.
	/// </summary>
	public static List<MotherShipInfo> GetMotherShipInfos()
	{
		List<MotherShipInfo> result = new List<MotherShipInfo>();
		List<MotherShipInfo> motherShips = PlayerData.playerInfo.motherShipInfos;
		int count = motherShips.Count;
		for (int i = 0; i < count; i++)
		{
			if (motherShips[i].status == MotherShipStatus.Have && !usedMotherShipIDs.Contains(motherShips[i].ID))
			{
				result.Add(motherShips[i]);
			}
		}
		return result;
	}

	/// <summary>
	/// Copies of the ships at home less those placed in slots 1-6; kinds with none left are left
	/// out.
	/// </summary>
	public static List<WarShipInfo> GetRemainShips()
	{
		List<WarShipInfo> result = new List<WarShipInfo>();
		List<WarShipInfo> ships = PlayerData.playerInfo.warShipsIsHave;
		int count = ships.Count;
		for (int i = 0; i < count; i++)
		{
			int left = ships[i].count;
			for (int j = 0; j < nowIndes.Count; j++)
			{
				if (nowIndes[j].loc != MOTHERSHIP_LOC && nowIndes[j].shipID == ships[i].ID)
				{
					left -= nowIndes[j].shipCount;
				}
			}
			if (left > 0)
			{
				WarShipInfo info = new WarShipInfo();
				info.ID = ships[i].ID;
				info.uID = ships[i].uID;
				info.count = left;
				result.Add(info);
			}
		}
		return result;
	}

	/// <summary>
	/// The ships of a fleet that has set out leave home; its mothership is in use.
	/// </summary>
	public static void AddUsedShipInfo(List<FormationInfo> infos)
	{
		int count = infos.Count;
		for (int i = 0; i < count; i++)
		{
			if (infos[i].loc == MOTHERSHIP_LOC)
			{
				if (!usedMotherShipIDs.Contains(infos[i].shipID))
				{
					usedMotherShipIDs.Add(infos[i].shipID);
				}
			}
			else
			{
				UpdateWarShipsIsHave(infos[i].shipID, infos[i].shipCount, false);
			}
		}
	}

	/// <summary>
	/// Adds count ships of kind id to those at home (isAdd) or takes them away.
	/// </summary>
	public static void UpdateWarShipsIsHave(int id, int count, bool isAdd)
	{
		List<WarShipInfo> ships = PlayerData.playerInfo.warShipsIsHave;
		int total = ships.Count;
		for (int i = 0; i < total; i++)
		{
			if (ships[i].ID == id)
			{
				ships[i].count += isAdd ? count : -count;
				return;
			}
		}
		if (isAdd)
		{
			WarShipInfo info = new WarShipInfo();
			info.ID = id;
			info.count = count;
			ships.Add(info);
		}
	}
}
