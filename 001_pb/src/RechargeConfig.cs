/*
 * Loads the "Configs/Buyadiamond" rows into a per-ID table and returns each purchase option's
 * price, description, icon, name and sale text. All five getters return the stored string
 * unparsed, so callers convert numeric columns such as Price and Sale. An unknown id gives an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public static class RechargeConfig
{
    private static Hashtable htDatas = new Hashtable();
    /// <summary>
    /// Public list of row IDs in file order, which callers can walk to list every option; Init
    /// appends to it without clearing.
    /// </summary>
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/Buyadiamond");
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

    //通过ID获取价格
    public static string GetPriceByID(int id)
    {
        // A known row whose "Price" column is absent throws NullReferenceException here, since the
        // Hashtable indexer returns null for it.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Price"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取描述
    public static string GetDialogByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Dialog"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取图标
    public static string GetIconByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Icon"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取名字
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Name"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取折扣
    public static string GetSaleByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Sale"].ToString();
        else
            return string.Empty;
    }
}
