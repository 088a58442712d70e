/// <summary>
/// 玩家数据: the logged-in player's record as the server sent it and as replies update it.
/// </summary>
public static class PlayerData
{
	public static pb.PlayerInfo playerInfo;

	/// <summary>
	/// Ships one formation slot may hold: the troops the player leads plus those that governing
	/// levels add (RolePanel shows them as leadTroops+otherTroops).
	/// </summary>
	public static int GetMaxTroops()
	{
		return playerInfo.leadTroops + playerInfo.otherTroops;
	}

	public static string GetFormatGold()
	{
		return Func.GetFormatNum(playerInfo.energy.gold);
	}
}
