/*
 * Holds the "Configs/ShipUpdate" rows keyed by ID; each row names a ship before and after an
 * upgrade, plus a level. The getters parse these as integers and return 0 for unknown ids or
 * unparsable text. GetBeforeShipidByAfterShipid searches the rows the other way round, from an
 * upgraded ship back to its source ship.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public static class ShipUpdateConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/ShipUpdate");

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
    public static int GetAfterShipidByID(int id)
    {
        int rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["After"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    public static int GetBeforeShipidByID(int id)
    {
        int rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["Before"].ToString(), out rbq))
            {
            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
    /// <summary>
    /// Scans ids in file order; the first row whose After equals id supplies the answer, and 0
    /// comes back when no row matches. Rows with unparsable After text read as 0, so a lookup for
    /// id 0 can match such a row.
    /// </summary>
    public static int GetBeforeShipidByAfterShipid(int id)
    {
        int count = ids.Count;
        for (int i = 0; i < count; i++)
        {
            if(id == GetAfterShipidByID(ids[i]))
            {
                return GetBeforeShipidByID(ids[i]);
            }
        }
        return 0;
    }
    public static int GetShipUpLvByID(int id)
    {
        int rbq = 0;
        if (htDatas.ContainsKey(id))
        {
            if (int.TryParse(((Hashtable)htDatas[id])["LV"].ToString(), out rbq))
            {

            }
            else
            {
                return 0;
            }
        }
        return rbq;
    }
}
