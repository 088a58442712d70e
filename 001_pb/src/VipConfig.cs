/*
 * Loads the "Configs/VIP" rows keyed by VIP ID and answers per-level questions: privilege text
 * lines, a quota item bundle with original and discount prices, and several integer limits. The
 * text and bundle getters split comma-separated columns. The integer getters use int.Parse and
 * return 0 for an unknown id. The array getters give null for an unknown id, so callers must check
 * before indexing.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public static class VipConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/VIP");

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

    //返回VIP特权介绍
    public static string[] GetDialogByID(int id)
    {
        // The privilege column is split on commas into one string per line. An empty column yields
        // a one-element array holding an empty string, not an empty array.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Privilege is introduced"].ToString().Split(',');
        else
            return null;
    }

    /// <summary>
    /// Returns true with both arrays filled when the id is known. The arrays are paired by index,
    /// item id at i with its count at i, and their lengths are not compared here; on false both are
    /// null.
    /// </summary>
    public static bool GetQuotaItemsIdAndNumByID(int id, out string[] itemsid,out string[] itemsnum)
    {
        if (htDatas.ContainsKey(id))
        {
            itemsid = ((Hashtable)htDatas[id])["ID number"].ToString().Split(',');
            itemsnum = ((Hashtable)htDatas[id])["Number"].ToString().Split(',');
            return true;
        }
        else
        {
            itemsid = null;
            itemsnum = null;
            return false;
        }
    }

    public static int GetQuotaOriginalPriceByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["The original price"].ToString());
        else
            return 0;
    }

    public static int GetQuotaDiscountPriceByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["Discount"].ToString());
        else
            return 0;
    }

    /// <summary>
    /// Each limit getter reads one column by its short header name and throws through int.Parse if
    /// the text is not an integer.
    /// </summary>
    public static int GetBuyPowerTimesLimitByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["TLXZ"].ToString());
        else
            return 0;
    }

    public static int GetWaitMakeNumByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["JZDL"].ToString());
        else
            return 0;
    }

    public static int GetBuyBuildMakeNumLimitByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["JZWSX"].ToString());
        else
            return 0;
    }

    public static int GetFightTroopsLimitByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["CZDL"].ToString());
        else
            return 0;
    }

    public static int GetArenaFightLimitByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return int.Parse(((Hashtable)htDatas[id])["JJCSX"].ToString());
        else
            return 0;
    }
}
