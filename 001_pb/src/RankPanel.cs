using UnityEngine;
using pb;

/// <summary>
/// Rankings: one tab per RankType, each listing the top records of PlayerData.playerInfo.rankInfos
/// and the player's own place.
/// </summary>
public class RankPanel : MonoBehaviour
{
	private Transform thisTF;
	private UIToggle togPower;
	private UIToggle togLevel;
	private UIToggle togAchive;

	private GameObject rankTemp;
	private GameObject rankGrid;
	private Transform rankGridTF;

	private UILabel myRank;
	private UILabel myValue;

	void Awake()
	{
		thisTF = transform;
		UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

		EventDelegate onChange = new EventDelegate(OnToggleChange);
		togPower = thisTF.Find("TabBar/togPower").GetComponent<UIToggle>();
		togPower.onChange.Add(onChange);
		togLevel = thisTF.Find("TabBar/togLevel").GetComponent<UIToggle>();
		togLevel.onChange.Add(onChange);
		togAchive = thisTF.Find("TabBar/togAchive").GetComponent<UIToggle>();
		togAchive.onChange.Add(onChange);
		togPower.value = true;

		// The template row lives inside the grid, hidden, and is skipped when the grid is cleared.
		rankTemp = thisTF.Find("Container/Grid/Item").gameObject;
		rankTemp.SetActive(false);
		rankGridTF = thisTF.Find("Container/Grid");
		rankGrid = rankGridTF.gameObject;

		myRank = thisTF.Find("MyRecord/rank").GetComponent<UILabel>();
		myValue = thisTF.Find("MyRecord/value").GetComponent<UILabel>();
	}

	void Start()
	{
		ShowRank(RankType.COMBAT_POWER_TYPE);
	}

	void OnToggleChange()
	{
		// A tab switch also reports the tab turned off; only the one turned on is shown.
		UIToggle tog = UIToggle.current;
		if (!tog.value)
		{
			return;
		}
		if (tog == togPower)
		{
			ShowRank(RankType.COMBAT_POWER_TYPE);
		}
		else if (tog == togLevel)
		{
			ShowRank(RankType.LEVEL_STAR_TYPE);
		}
		else if (tog == togAchive)
		{
			ShowRank(RankType.ACHIVE_TYPE);
		}
	}

	/// <summary>
	/// A type the server has not sent leaves the list empty and the player's place blank.
	/// </summary>
	void ShowRank(RankType type)
	{
		int cnt = rankGridTF.childCount;
		for (int i = 0; i < cnt; i++)
		{
			if (rankTemp != rankGridTF.GetChild(i).gameObject)
			{
				Destroy(rankGridTF.GetChild(i).gameObject);
			}
		}
		myRank.text = string.Empty;
		myValue.text = string.Empty;

		RankInfo info = null;
		cnt = PlayerData.playerInfo.rankInfos.Count;
		for (int i = 0; i < cnt; i++)
		{
			if (PlayerData.playerInfo.rankInfos[i].type == type)
			{
				info = PlayerData.playerInfo.rankInfos[i];
				break;
			}
		}
		if (info == null)
		{
			return;
		}

		cnt = info.top20Recods.Count;
		for (int i = 0; i < cnt; i++)
		{
			PlayerRecord record = info.top20Recods[i];
			Transform item = NGUITools.AddChild(rankGrid, rankTemp).transform;
			item.name = record.rank.ToString();
			item.Find("rank").GetComponent<UILabel>().text = record.rank.ToString();
			item.Find("name").GetComponent<UILabel>().text = record.name;
			item.Find("level").GetComponent<UILabel>().text = record.level.ToString();
			item.Find("union").GetComponent<UILabel>().text = record.union;
			item.Find("value").GetComponent<UILabel>().text = record.rankValue.ToString();
			item.gameObject.SetActive(true);
		}
		rankGrid.GetComponent<UIGrid>().repositionNow = true;

		if (info.myRecord != null)
		{
			myRank.text = info.myRecord.rank.ToString();
			myValue.text = info.myRecord.rankValue.ToString();
		}
	}

	void OnBtnClose(GameObject go)
	{
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}
}
