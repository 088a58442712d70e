using System.Collections.Generic;
using pb;

/// <summary>
/// Look-ups in the player's buildings and warships, and the diamond price of speeding up.
/// </summary>
public static class BuildApi
{
	/// <summary>
	/// Seconds that one diamond buys when a countdown is sped up; a started minute costs a whole
	/// diamond.
	/// </summary>
	private const int SECONDS_PER_DIAMOND = 60;

	/// <summary>
	/// City buildings (and the resource building kinds) by config ID; null when the player has none.
	/// </summary>
	public static BuildInfo GetBuildInfoByID(int id)
	{
		List<BuildInfo> builds = PlayerData.playerInfo.buildInfos;
		int count = builds.Count;
		for (int i = 0; i < count; i++)
		{
			if (builds[i].ID == id)
			{
				return builds[i];
			}
		}
		return null;
	}

	public static BuildInfo GetBuildInfoByUid(long uid)
	{
		List<BuildInfo> builds = PlayerData.playerInfo.buildInfos;
		int count = builds.Count;
		for (int i = 0; i < count; i++)
		{
			if (builds[i].uID == uid)
			{
				return builds[i];
			}
		}
		return null;
	}

	public static BuildInfo GetResInfoByUID(long uid)
	{
		List<BuildInfo> builds = PlayerData.playerInfo.resourceInfos;
		int count = builds.Count;
		for (int i = 0; i < count; i++)
		{
			if (builds[i].uID == uid)
			{
				return builds[i];
			}
		}
		return null;
	}

	/// <summary>
	/// The warship kind (its cost and build time) from the list of all warships.
	/// </summary>
	public static WarShipInfo GetWarShipInfoByID(int id)
	{
		List<WarShipInfo> ships = PlayerData.playerInfo.warShipsAll;
		int count = ships.Count;
		for (int i = 0; i < count; i++)
		{
			if (ships[i].ID == id)
			{
				return ships[i];
			}
		}
		return null;
	}

	public static int GetMainCenterLevel()
	{
		return BuildConfig.GetBuildLevelByID(BuildConfig.CenterID);
	}

	/// <summary>
	/// One diamond per started minute left: 1 to 60 s cost 1, 61 s cost 2; nothing left costs 0.
	/// </summary>
	public static int GetNeedDiamondBySpeed(int leftTime)
	{
		if (leftTime <= 0)
		{
			return 0;
		}
		return (leftTime + SECONDS_PER_DIAMOND - 1) / SECONDS_PER_DIAMOND;
	}

	public static int GetNeedDiamondBySpeed(BuildInfo info)
	{
		return GetNeedDiamondBySpeed(info.updateLeftTime);
	}
}
