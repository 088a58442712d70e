/*
 * Loads the FightBuf table into an ID-keyed map of column text and returns each buff's name,
 * description and icon, or an empty string for an unknown ID. Init must run once first, because a
 * repeated ID throws on Add and a second call would re-add every row.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 战斗宝库配置
/// </summary>
public static class FightBufConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> idList = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/FightBuf");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
            idList.Add(id);

            htDatas.Add(id, new Hashtable());
            Hashtable findata1 = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string, string> data in findata)
            {
                if (data.Key == "ID") continue;
                // Every column except ID is copied as text, and the getters' keys match
                // case-sensitively, so "description" and "icon" must match the header exactly.
                findata1.Add(data.Key, data.Value);
            }
        }
    }
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["Name"].ToString();
        }
        return string.Empty;

    }
    public static string GetDescriptionByID(int id)
    {
        if(htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["description"].ToString();
        }
        return string.Empty;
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
