/*
 * Loads the "Configs/RandName" rows keyed by ID and returns the boy and girl first-name and
 * last-name columns of a given row as text. Init fills the tables once, and an unknown id gives an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public static class RandNameConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/RandName");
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
    public static string GetBoyFirstNameByID(int id)
    {
        // A known row that lacks "BoyFirstName" throws NullReferenceException here. Of the four
        // getters, only GetGirlLastNameByID checks for an absent column.
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["BoyFirstName"].ToString();
        else
            return string.Empty;
    }
    public static string GetBoyLastNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["BoyLastName"].ToString();
        else
            return string.Empty;
    }
    public static string GetGirlFirstNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["GirlFirstName"].ToString();
        else
            return string.Empty;
    }
    public static string GetGirlLastNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // A null value means the row has no GirlLastName entry, which is returned as an empty
            // string instead of throwing.
            if (((Hashtable)htDatas[id])["GirlLastName"] != null)
                return ((Hashtable)htDatas[id])["GirlLastName"].ToString();
            else
                return string.Empty;
        }
        else
            return string.Empty;
    }

}
