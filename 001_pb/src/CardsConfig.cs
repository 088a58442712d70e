/*
 * Loads the battle level table into an ID-keyed map and offers lookups by ID, including grouping
 * levels by chapter and reading numbered monster slot columns. Init must run once first, and ids
 * keeps file order, so GetCardsByChapterID returns its matches in that order.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 卡牌。战斗圆配置
/// </summary>
public static class CardsConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/FightLevel");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
            ids.Add(id);
            htDatas.Add(id, new Hashtable());
            Hashtable findata1 = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string, string> data in findata)
            {
                if (data.Key == "ID")
                    continue;
                findata1.Add(data.Key, data.Value);
            }
        }
    }
    public static int GetChaptersByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // The column key ends in a non-breaking space (U+00A0), so the file header must
            // contain that exact character; a header of plain "chapters" makes the lookup return
            // null and ToString throw.
            return int.Parse(((Hashtable)htDatas[id])["chapters\u00A0"].ToString());
        }
        return 0;
    }
    public static List<int> GetCardsByChapterID(int id)
    {
        // Rescans every ID on each call: for ids [1,2,3] with chapters 5, 6 and 5, asking for
        // chapter 5 returns [1,3], and an unmatched chapter returns an empty list.
        List<int> result = new List<int>();
        int count = ids.Count;
        for (int i = 0; i < count; i++)
        {
            if (CardsConfig.GetChaptersByID(ids[i]) == id)
            {
                result.Add(ids[i]);
            }
        }
        return result;
    }
    public static int GetMonsterIDByLocIndex(int id,int index)
    {
        int count = 0;
        // The column name is built from the slot index, so index 2 reads "MON2"; a blank or
        // non-numeric cell gives 0, but a missing column throws on ToString.
        if (htDatas.ContainsKey(id) && int.TryParse(((Hashtable)htDatas[id])["MON"+index].ToString(), out count))
        {
            return count;
        }
        return 0;
    }
    public static int GetMonsterCountByLocIndex(int id, int index)
    {
        int count = 0;
        // Reads "Num" plus the index, such as "Num2", with the same 0-on-bad-text behaviour as the
        // monster ID lookup.
        if (htDatas.ContainsKey(id) && int.TryParse(((Hashtable)htDatas[id])["Num" + index].ToString(), out count))
        {
            return count;
        }
        return 0;
    }
    public static string GetStoryByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["Story"].ToString();
        }
        return string.Empty;
    }
    public static string GetDialogByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["Dialog"].ToString();
        }
        return string.Empty;
    }
}
