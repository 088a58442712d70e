using System.Collections.Generic;
using pb;

/// <summary>
/// The rankings come with the player info (rankInfos); each list of leaders is kept in rank order.
/// </summary>
public static class RankManager
{
	public static void Init()
	{
		List<RankInfo> ranks = PlayerData.playerInfo.rankInfos;
		int count = ranks.Count;
		for (int i = 0; i < count; i++)
		{
			ranks[i].top20Recods.Sort((a, b) => a.rank.CompareTo(b.rank));
		}
	}
}
