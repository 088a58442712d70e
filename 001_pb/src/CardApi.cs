using System.Collections.Generic;
using pb;

/// <summary>
/// Campaign stages: PlayerData.playerInfo.cards holds the stages the player has won, in the order
/// won, each with its stars (Score); CardsConfig gives each stage's chapter and enemy.
/// </summary>
public static class CardApi
{
	/// <summary>
	/// Enemy slots of a stage; the table holds MON1..MON7 and Num1..Num7, slot 7 a mothership.
	/// </summary>
	private const int LOC_COUNT = 7;

	/// <summary>
	/// A stage is open when won, or when it is the next one after the last stage won (the first
	/// stage for a new player).
	/// </summary>
	public static bool GetCardIsOpen(int id)
	{
		List<Card> cards = PlayerData.playerInfo.cards;
		if (GetCard(id) != null)
		{
			return true;
		}
		int next = 0;
		if (cards.Count > 0)
		{
			next = CardsConfig.ids.IndexOf(cards[cards.Count - 1].ID) + 1;
		}
		return next < CardsConfig.ids.Count && CardsConfig.ids[next] == id;
	}

	public static int GetCardStarsCount(int id)
	{
		Card card = GetCard(id);
		if (card == null)
		{
			return 0;
		}
		return card.Score;
	}

	public static int GetChapterStarsCount(int chapterID)
	{
		int stars = 0;
		List<Card> cards = PlayerData.playerInfo.cards;
		int count = cards.Count;
		for (int i = 0; i < count; i++)
		{
			if (CardsConfig.GetChaptersByID(cards[i].ID) == chapterID)
			{
				stars += cards[i].Score;
			}
		}
		return stars;
	}

	/// <summary>
	/// The enemy formation of a stage: one entry per slot whose monster is set.
	/// </summary>
	public static List<FormationInfo> GetFormationInfoByID(int id)
	{
		List<FormationInfo> infos = new List<FormationInfo>();
		for (int loc = 1; loc <= LOC_COUNT; loc++)
		{
			int shipID = CardsConfig.GetMonsterIDByLocIndex(id, loc);
			if (shipID > 0)
			{
				FormationInfo info = new FormationInfo();
				info.loc = loc;
				info.shipID = shipID;
				info.shipCount = CardsConfig.GetMonsterCountByLocIndex(id, loc);
				infos.Add(info);
			}
		}
		return infos;
	}

	static Card GetCard(int id)
	{
		List<Card> cards = PlayerData.playerInfo.cards;
		int count = cards.Count;
		for (int i = 0; i < count; i++)
		{
			if (cards[i].ID == id)
			{
				return cards[i];
			}
		}
		return null;
	}
}
