/*
 * Loads the "Configs/technology" rows keyed by ID for technology names, descriptions, icons and
 * required levels. Also reads, from PlayerData, the player's current level of the building whose
 * ID matches techCenterID. Init must run before the ID-based getters are used.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public static class TechConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    /// <summary>
    /// Building ID that GetCurrTechCenterLv matches against PlayerData's build list; changing it
    /// changes which building's level is reported.
    /// </summary>
    public static int techCenterID = 2;
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/technology");

        foreach (Dictionary<string, string> pair in configDatas)
        {
            int id = Convert.ToInt32(pair["ID"]);
            ids.Add(id);
            htDatas.Add(id, new Hashtable());

            Hashtable htData = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string, string> item in pair)
            {
                if (item.Key == "ID")
                    continue;

                htData.Add(item.Key, item.Value);
            }
        }
    }

    //通过ID获取名字
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Name"].ToString();
        else
            return string.Empty;
    }
    //get science build lv
    public static int GetCurrTechCenterLv()
    {
        // The first building in buildInfos with a matching ID supplies the level, and 0 means no
        // such building was found. This depends on PlayerData.playerInfo being set, not on Init.
        int _len = PlayerData.playerInfo.buildInfos.Count;
        for (int i = 0; i<_len; ++i)
        {
            if(techCenterID == PlayerData.playerInfo.buildInfos[i].ID)
            {
                return PlayerData.playerInfo.buildInfos[i].level;
            }
        }
        return 0;
    }
    public static int GetNeedLvByID(int id)
    {
        // The column name contains a space, "NeedBuilding LV", and must match the config header
        // exactly; int.Parse throws on non-integer text.
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["NeedBuilding LV"].ToString());
        else
            return 0;
    }
    public static string GetDialogByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Dialog"].ToString();
        else
            return string.Empty;
    }
    public static string GetIconByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["PartsPic"].ToString();
        else
            return string.Empty;
    }
}
