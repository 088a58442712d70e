/*
 * Loads the rows of the "Configs/OwnShip" table once and answers per-ship queries against them.
 * Init reads each row through ConfigReader and stores an inner Hashtable of column name to raw
 * text, keyed by the row's integer ID. It also records the ID order in ids. Every getter looks up
 * that inner table and parses the text on demand, returning an empty string or 0 for an unknown
 * id; the numeric getters also return 0 when the text does not parse. The icon, picture, body and
 * introduction getters use the row's model number to query ModelShipConfig, and Init must run
 * first because the tables start empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public static class OwnShipConfig
{
    /// <summary>
    /// Maps each integer row ID to a Hashtable of column name to the raw string from that config
    /// row; the ID column itself is left out of the inner table.
    /// </summary>
    private static Hashtable htDatas = new Hashtable();
    /// <summary>
    /// Row IDs in the order the config rows were read. Init appends here without clearing, so a
    /// second call adds the first ID again and then throws when htDatas.Add meets the same key.
    /// </summary>
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/OwnShip");

        foreach (Dictionary<string, string> pair in configDatas)
        {
            // Convert.ToInt32 throws FormatException if the ID text is not an integer, and the
            // dictionary indexer throws KeyNotFoundException when a row has no ID column.
            int id = Convert.ToInt32(pair["ID"]);
            ids.Add(id);
            // Two rows that share an ID make Hashtable.Add throw ArgumentException, which stops
            // the load partway through.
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
    //通过ID获取飞机名字
    public static string GetNameByID(int id)
    {
        // The Hashtable indexer yields null for an absent column, so a known id whose row lacks
        // "Name" throws NullReferenceException at ToString instead of returning an empty string.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Name"].ToString();
        else
            return string.Empty;
    }
    //通过ID获取暴击
    public static int GetCritByID(int id)
    {
        // Ratio fields are stored as fractions and returned as whole percentages: a "crit" of
        // "0.25" parses to 0.25, and 100 * 0.25 converts to 25. For an unknown id rbq stays 0, so
        // the method falls through and returns 0.
        float rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            // float.TryParse uses the current culture here, so the decimal separator the text
            // needs depends on the device's culture settings.
            if (float.TryParse(((Hashtable)htDatas[id])["crit"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        // Convert.ToInt32 rounds to the nearest integer with ties going to even, so a fraction of
        // 0.125 gives 100 * 0.125 = 12.5, which becomes 12, not 13.
        return Convert.ToInt32(100 * rbq);
    }
    //通过ID获取命中
    public static int GetHitByID(int id)
    {
        float rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            if (float.TryParse(((Hashtable)htDatas[id])["hit"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return Convert.ToInt32(100 * rbq);
    }
    //通过ID获取坦度
    public static int GetToughByID(int id)
    {
        float rbq=0;
        if (htDatas.ContainsKey(id))
        {
            if (float.TryParse(((Hashtable)htDatas[id])["tough"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return Convert.ToInt32(100 * rbq);
    }
    //通过ID获取硅
    public static int GetSiliconByID(int id)
    {
        // Resource costs are whole numbers parsed as int. Text such as "12.5" fails TryParse, and
        // the method then returns 0.
        int rbq=0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["silicon"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取晶体
    public static int GetCrystalByID(int id)
    {
        int rbq=0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["crystal"].ToString(), out rbq))
            {

            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取铀
    public static int GetUraniumByID(int id)
    {
        int rbq = 0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["uranium"].ToString(), out rbq))
            {

            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取飞机等级
    public static int GetLevelByID(int id)
    {
        int rbq = 0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["Level"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取血量
    public static int GetHpByID(int id)
    {
        int rbq = 0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["HP"].ToString(), out rbq))
            { 
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取攻击力
    public static int GetATKByID(int id)
    {
        int rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["ATK"].ToString(), out rbq))
            {

            }
            else
            {
                return 0;
            }
        }
            return rbq;
    }
    //通过ID获取闪避率
    public static int GetDodgeByID(int id)
    {
        // Dodge uses the same fraction-to-percent conversion as crit, hit and tough.
        float rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            if (float.TryParse(((Hashtable)htDatas[id])["dodge"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return Convert.ToInt32(100 * rbq);
    }
    //通过ID获取克制关系
    public static string GetRestraintByID(int id)
    {
        // The restraint text is returned unparsed; any structure inside it is decoded by the
        // caller.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["restraint"].ToString();
        else
            return string.Empty;
    }
    //通过ID获取model
    public static int GetModelByID(int id)
    {
        int rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            // The TryParse result is ignored here, but a failed parse leaves rbq at 0, so the
            // outcome matches the other numeric getters.
            int.TryParse(((Hashtable)htDatas[id])["model"].ToString(),out rbq);
            return rbq;
        }
        else
            return 0;
    }
    //通过ID获取PATK
    public static int GetPATKByID(int id)
    {
        int rbq=0;
        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["PATK"].ToString(), out rbq))
            { 
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取PHP
    public static int GetPHPByID(int id)
    {
        int rbq=0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["PHP"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取SHP
    public static int GetSHPByID(int id)
    {
        int rbq = 0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["SHP"].ToString(), out rbq))
            { 
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取SATK
    public static int GetSATKByID(int id)
    {
        int rbq = 0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["SATK"].ToString(), out rbq))
            { 
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取FP
    public static int GetFPByID(int id)
    {
        int rbq = 0;

        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["FP"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    //通过ID获取图标
    public static string GetIconByID(int id)
    {
        // The ship's model number selects the ModelShipConfig row. When the ship id is unknown or
        // its model text fails to parse, model 0 is what gets passed on.
        return ModelShipConfig.GetIconByID(OwnShipConfig.GetModelByID(id));
    }
    public static string GetPicByID(int id)
    {
        return ModelShipConfig.GetPicByID(OwnShipConfig.GetModelByID(id));
    }
    public static string GetBodyByID(int id)
    {
        return ModelShipConfig.GetBodyByID(OwnShipConfig.GetModelByID(id));
    }
    public static string GetIntroductionByID(int id)
    {
        return ModelShipConfig.GetIntroductionByID(OwnShipConfig.GetModelByID(id));
    }
}
