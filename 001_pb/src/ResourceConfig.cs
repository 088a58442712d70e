/*
 * Loads the "Configs/ResourceConfig" rows keyed by ID and answers per-resource questions: name and
 * content text, two yes/no build conditions, and integer costs and time. Unlike the other tables
 * here it keeps no ID list, so rows can only be reached through a known id. For an unknown id the
 * text getters return an empty string and the cost getters return 0, while the condition getters
 * return true. The cost getters use int.Parse, so they throw on non-integer text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public static class ResourceConfig
{
    private static Hashtable htDatas = new Hashtable();

    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/ResourceConfig");
        foreach (Dictionary<string, string> pair in configDatas)
        {
            int id = Convert.ToInt32(pair["ID"]);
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

    //通过ID获取资源名字
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Name"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取资源开采内容
    public static string GetContentByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Content"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取建筑司令部需求
    public static bool GetConditionsBuildCIDByID(int id)
    {
        // Only the exact text "1" counts as true; "0", "yes" and " 1" all give false. An id that
        // was not loaded returns true, whereas a missing cost returns 0.
        if (htDatas.ContainsKey(id))
        {
            if (((Hashtable)htDatas[id])["conditionsBuildCID"].ToString() == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
            return true;
    }

    //通过ID获取建筑司令部等级需求
    public static bool GetConditionsBuildLevelByID(int id)
    {
        // Follows the same rule as GetConditionsBuildCIDByID, applied to the
        // "conditionsBuildLevel" column.
        if (htDatas.ContainsKey(id))
        {
            if (((Hashtable)htDatas[id])["conditionsBuildLevel"].ToString() == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
            return true;
    }

    //通过ID获取耗费铀数量
    public static int GetNeedUraniumByID(int id)
    {
        // Costs use int.Parse, so unlike OwnShipConfig's getters a blank or decimal value throws
        // FormatException instead of returning 0.
        if (htDatas.ContainsKey(id))
        {
            return int.Parse(((Hashtable)htDatas[id])["Uranium"].ToString());
        }
        else
            return 0;
    }

    //通过ID获取耗费电力数量
    public static int GetNeedEngryByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return int.Parse(((Hashtable)htDatas[id])["Engry"].ToString());
        }
        else
            return 0;
    }

    //通过ID获取耗费矿石数量
    public static int GetNeedMineralByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return int.Parse(((Hashtable)htDatas[id])["Mineral"].ToString());
        }
        else
            return 0;
    }

    //通过ID获取耗费金币数量
    public static int GetNeedGoldByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return int.Parse(((Hashtable)htDatas[id])["Gold"].ToString());
        }
        else
            return 0;
    }

    //通过ID获取开采消耗时间
    public static int GetNeedTimeByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // The stored integer is returned unchanged; no unit conversion happens here.
            return int.Parse(((Hashtable)htDatas[id])["Time"].ToString());
        }
        else
            return 0;
    }
}
