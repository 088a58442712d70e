/*
 * Reads the "Configs/FirstBlood" table and picks reward lists for a recharge amount.
 * GetRewardsByRechargNum walks the rows in file order and returns the items and warships of the
 * first row whose diamond threshold the amount reaches.
 */
using System.Collections.Generic;
using System.Collections;
using pb;

public static class RechargRewardsConfig
{
	private static Hashtable htDatas = new Hashtable();
	private static List<int> ids = new List<int>();
	public static void Init()
	{
		List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile ("Configs/FirstBlood");
		foreach(var pair in configDatas)
		{
			int id = System.Convert.ToInt32(pair["ID"]);
			ids.Add(id);
			htDatas.Add(id, new Hashtable());
			
			Hashtable htData = (Hashtable)htDatas[id];
			
			foreach(var item in pair)
			{
				if(item.Key=="ID")
					continue;
				htData.Add(item.Key,item.Value);
			}
		}
	}
	/// <summary>
	/// Both out lists are created fresh, so they are empty rather than null when no row qualifies.
	/// Rows are tested in file order, not by threshold size: with thresholds of 100 then 500 and a
	/// Diamond of 600, the 100 row is chosen and the break stops the scan.
	/// </summary>
	public static void GetRewardsByRechargNum(int Diamond, out List<ObjectInfo> items, out List<ObjectInfo> warships)
	{
		items = new List<ObjectInfo>();
		warships = new List<ObjectInfo>();
		int count= ids.Count;
		int id = 0;
		for(int i = 0; i<count; i++)
		{
			id = ids[i];
			if(GetNeedDiamondSByID(id)>Diamond)
				continue;
			if(htDatas.ContainsKey(id))
			{
				// ID and count columns are split on commas and paired by index, so ItemNum needs
				// at least as many entries as ItemID and every entry must parse as an integer. An
				// empty column splits into one empty string, which int.Parse rejects.
				string[] itemIDs=((Hashtable)htDatas[id])["ItemID"].ToString().Split(',');
				string[] itemNums=((Hashtable)htDatas[id])["ItemNum"].ToString().Split(',');
				
				string[] warshipIDs=((Hashtable)htDatas[id])["OwnshipID"].ToString().Split(',');
				string[] warshipNums=((Hashtable)htDatas[id])["ShipNum"].ToString().Split(',');
				int itemCount = itemIDs.Length;
				for(int j=0; j<itemCount; j++)
				{
					items.Add(new ObjectInfo(){ID = int.Parse(itemIDs[j]), count = int.Parse(itemNums[j])});
				}
				
				itemCount = warshipIDs.Length;
				for(int j=0; j<itemCount; j++)
				{
					warships.Add(new ObjectInfo(){ID = int.Parse(warshipIDs[j]), count = int.Parse(warshipNums[j])});
				}
 			}
			break;
		}
	}
	/// <summary>
	/// int.Parse throws when NeedDiamondS is absent or not an integer; an unknown id counts as a
	/// threshold of 0.
	/// </summary>
	private static int GetNeedDiamondSByID(int id)
	{
		if (htDatas.ContainsKey(id))
			return int.Parse (((Hashtable)htDatas[id])["NeedDiamondS"].ToString());
		else
			return 0;
	}
}
