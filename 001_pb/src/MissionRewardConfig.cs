/*
 * Loads the mission reward table into an ID-keyed map and returns each reward's type, name, item
 * ID and icon. Init must run once before any lookup; the numeric getters return -1 for an unknown
 * ID and throw on a blank or non-numeric cell.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 任务奖励
/// </summary>
public static class MissionRewardConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> idList = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/MissionReward");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
            idList.Add(id);

            htDatas.Add(id, new Hashtable());
            Hashtable findata1 = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string, string> data in findata)
            {
                if (data.Key == "ID") continue;
                findata1.Add(data.Key, data.Value);
            }
        }
    }
    public static int GetTypeByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return int.Parse(((Hashtable)htDatas[id])["type"].ToString());
        }
        return -1;


    }
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // This table's column is lowercase "name", unlike the "Name" read by the other tables
            // here, and Hashtable keys match case-sensitively.
            return ((Hashtable)htDatas[id])["name"].ToString();
        }
        return string.Empty;


    }

    public static int GetItemIDByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // Only the number is returned; whether that item ID exists in the item table is not
            // checked.
            return int.Parse(((Hashtable)htDatas[id])["ItemID"].ToString());
        }
        return -1;
    }

    public static string GetIconByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {

            return ((Hashtable)htDatas[id])["icon"].ToString();
        }
        return string.Empty;
    }
}
