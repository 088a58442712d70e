/*
 * Loads the "Configs/Player" rows into a per-ID table of column name to raw text and serves
 * rank-related strings from it. Init must run first, and each getter returns an empty string for
 * an id that was not loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public static class PlayerConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/Player");
        foreach (Dictionary<string, string> pair in configDatas)
        {
            int id = Convert.ToInt32(pair["ID"]);
            ids.Add(id);
            htDatas.Add(id, new Hashtable());

            Hashtable htData = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string,string> item in pair)
            {
                if(item.Key=="ID")
                    continue;

                htData.Add(item.Key,item.Value);
            }
        }
    }

    //通过ID获取军衔名字
    public static string GetRankNameByID(int id)
    {
        // Reads the "rank" column. A known row without that column throws NullReferenceException,
        // because the Hashtable indexer returns null for it.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["rank"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取等级图标
    public static string GetRankIconByID(int id)
    {
        // The rank icon comes from the "Dialog" column, and the rank picture below comes from
        // "PartsPic".
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Dialog"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取等级图片
    public static string GetRankPicByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["PartsPic"].ToString();
        else
            return string.Empty;
    }

    //获取军衔奖励
    public static string GetPrestigeRewardByID(int id)
    {
        // The reward is returned as unparsed text, so any list or number inside it is decoded by
        // the caller.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Prestige"].ToString();
        else
            return string.Empty;
    }
}
