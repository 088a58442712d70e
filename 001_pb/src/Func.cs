using UnityEngine;

/// <summary>
/// 公用方法: formats for labels and checks of the player's resources against a cost.
/// </summary>
public static class Func
{
	/// <summary>
	/// Seconds as hours:minutes:seconds, two digits each; hours keep counting past a day
	/// (90061 gives "25:01:01").
	/// </summary>
	public static string GetFormatTime(int seconds)
	{
		return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
	}

	/// <summary>
	/// A number with thousands separators: 1234567 gives "1,234,567".
	/// </summary>
	public static string GetFormatNum(long num)
	{
		return num.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// How many times the player's resources (PlayerData.playerInfo.energy) cover the cost: the
	/// least of have / need over gold, silicate, crystal, uranium and badges. A resource the cost
	/// does not need sets no limit, so a cost of nothing gives int.MaxValue.
	/// </summary>
	public static int GetCurrMaxCanMakeNum(pb.Energy need)
	{
		pb.Energy have = PlayerData.playerInfo.energy;
		long max = int.MaxValue;
		max = MinCount(max, have.gold, need.gold);
		max = MinCount(max, have.silicate, need.silicate);
		max = MinCount(max, have.crystal, need.crystal);
		max = MinCount(max, have.uranium, need.uranium);
		max = MinCount(max, have.needBadge, need.needBadge);
		return (int)max;
	}

	/// <summary>
	/// True when the player has at least the cost of every resource.
	/// </summary>
	public static bool CheckSufficientEnergy(pb.Energy need)
	{
		return 0 < GetCurrMaxCanMakeNum(need);
	}

	/// <summary>
	/// A reversed copy; the array passed in is left as it is.
	/// </summary>
	public static Vector3[] ArrayReverse(Vector3[] array)
	{
		Vector3[] reversed = (Vector3[])array.Clone();
		System.Array.Reverse(reversed);
		return reversed;
	}

	private static long MinCount(long max, long have, long need)
	{
		if (need <= 0)
		{
			return max;
		}
		long count = have / need;
		return count < max ? count : max;
	}
}
