/*
 * Holds the "Configs/PlayerSkill" rows keyed by integer ID after Init. Returns each skill's name,
 * dialog text and picture name as raw strings, or an empty string when the id was not loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public static class PlayerSkillConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/PlayerSkill");
        foreach (Dictionary<string, string> pair in configDatas)
        {
            // As in the other config tables, a missing or non-numeric ID column throws, and a
            // repeated ID makes htDatas.Add throw partway through loading.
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
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Name"].ToString();
        else
            return string.Empty;
    }
    public static string GetDialogByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Dialog"].ToString();
        else
            return string.Empty;
    }
    public static string GetPicByID(int id)
    {
        // The picture name is read from the "PartsPic" column.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["PartsPic"].ToString();
        else
            return string.Empty;
    }
}
