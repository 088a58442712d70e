/*
 * Loads the chapter table into an ID-keyed map for name and star icon lookups, while whether a
 * chapter is open is decided from the player's card list rather than from the table.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 战斗章节，各个关卡的配置数据
/// </summary>
public static class ChapterConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/Chapter");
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
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["ChaptersName"].ToString();
        }
        return string.Empty;
    }
    public static bool GetIsOpen(int id)
    {
        // Returns true only when the player holds no cards and the ID is 0: with zero cards,
        // chapter 0 is open and chapter 1 is not, and once any card exists, every chapter reports
        // closed.
        if (PlayerData.playerInfo.cards.Count == 0)
            return id == 0;
        return false;
    }
    public static string GetStarIconByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["pic"].ToString();
        }
        return string.Empty;
    }
}
