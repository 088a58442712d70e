/*
 * Loads the monster ship table, which maps each monster ID to a model ID, and answers icon,
 * picture and body lookups by passing that model ID to ModelShipConfig. It keeps no ID list, so
 * its rows can't be enumerated.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 怪物机型配置
/// </summary>
public static class MonsterShipConfig
{
    private static Hashtable htDatas = new Hashtable();

    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/MonsterShip");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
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
    public static int GetModelByID(int id)
    {
        int model = 0;
        // An unknown ID and a blank or non-numeric model cell both give 0.
        if (htDatas.ContainsKey(id))
        {
            string model1 = ((Hashtable)htDatas[id])["model"].ToString();
            if (!int.TryParse(model1, out model))
            {
                return 0;
            }
        }
        return model;
    }

    public static string GetIconByID(int id)
    {
       // With model 0, the result comes from ModelShipConfig's row 0 if such a row exists, and
       // otherwise is an empty string.
       return ModelShipConfig.GetIconByID(GetModelByID(id));
        
    }
    public static string GetPicByID(int id)
    {
        return ModelShipConfig.GetPicByID(GetModelByID(id));
    }
    public static string GetBodyByID(int id)
    {
        return ModelShipConfig.GetBodyByID(GetModelByID(id));
    }
}
