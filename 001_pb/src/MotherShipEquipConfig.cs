/*
 * Loads the mothership accessory table into an ID-keyed map and returns each accessory's name,
 * dialog and picture, or an empty string for an unknown ID. It keeps no ID list, so callers must
 * already know the IDs they ask for.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Mother ship equip config.
/// </summary>
public static class MotherShipEquipConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/accessories");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
            // A repeated ID in the file, or a second Init call, throws on Add.
            htDatas.Add(id, new Hashtable());
            Hashtable findata1 = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string, string> data in findata)
            {
                if (data.Key == "ID")
                    continue;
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
    public static string GetDialogByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // Reads lowercase "dialog", the same key MotherShipConfig uses; a header spelled
            // "Dialog" would return null and throw on ToString.
            return ((Hashtable)htDatas[id])["dialog"].ToString();
        }
        return string.Empty;
    }
    public static string GetPicByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["pic"].ToString();
        }
        return string.Empty;
    }
}
