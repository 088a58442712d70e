/*
 * Loads the aircraft model table into an ID-keyed map and returns icon, picture, head, body and
 * introduction strings for each model ID. MonsterShipConfig forwards model IDs to these getters,
 * so this Init must have run before its lookups return anything.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 飞机配置
/// </summary>
public static class ModelShipConfig
{
    /// <summary>
    /// Prefix added only to body values; the other getters return the raw cell text.
    /// </summary>
    private static string shipPath = "Prefabs/";
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/modelShip");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
            ids.Add(id);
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

    public static string GetIconByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["icon"].ToString();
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
    public static string GetHeadByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["head"].ToString();
        }
        return string.Empty;
    }
    public static string GetBodyByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // A body cell of "X" comes back as "Prefabs/X", while an unknown ID returns an empty
            // string with no prefix.
            return ModelShipConfig.shipPath + ((Hashtable)htDatas[id])["body"].ToString();
        }
        return string.Empty;
    }
    public static string GetIntroductionByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["Introduction"].ToString();
        }
        return string.Empty;
    }
}
