/*
 * Loads the mothership table into an ID-keyed map and returns display strings and numeric stats
 * for each mothership ID. The numeric getters (silicon, crystal, uranium, level, skill) use
 * TryParse, so an unknown ID, a blank cell or non-numeric text all give 0 instead of throwing.
 * Only a missing column throws, because the Hashtable indexer returns null before ToString is
 * called. Body paths get the same "Prefabs/" prefix as in ModelShipConfig, and Init must run once
 * before any lookup.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 母舰配置
/// </summary>
public static class MotherShipConfig
{
    /// <summary>
    /// Prefix applied only by GetBodyByID.
    /// </summary>
    private static string shipPath = "Prefabs/";
    private static Hashtable htDatas = new Hashtable();
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/MotherShip");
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
                // A repeated ID makes Add throw, so the table's IDs must be unique.
                findata1.Add(data.Key,data.Value);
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
            // The column is lowercase "dialog" here, whereas BuildConfig and CardsConfig read
            // "Dialog"; keys match case-sensitively.
            return ((Hashtable)htDatas[id])["dialog"].ToString();
        }
        return string.Empty;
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
    public static string GetFormationpicByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["formationpic"].ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// 硅
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static int GetSiliconByID(int id)
    {
        int silicon = 0;
        if (htDatas.ContainsKey(id))
        {
           string dd= ((Hashtable)htDatas[id])["silicon"].ToString()  ;
           // TryParse leaves silicon at 0 on failure, so "120" gives 120, while "" or "1.5" gives
           // 0.
           if (!int.TryParse(dd, out silicon))
           {
               return 0;
           }

            
        }
        return silicon;
    }
    /// <summary>
    /// 晶体
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static int GetCrystalByID(int id)
    {
        int crystal = 0;
        if (htDatas.ContainsKey(id))
        {
            string dd = ((Hashtable)htDatas[id])["crystal"].ToString();
            // Text beyond the int range also fails to parse, so it gives 0 as well.
            if (!int.TryParse(dd, out crystal))
            {
                return 0;
            }
           
        }
        
        return crystal;
    }
    /// <summary>
    /// 铀
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static int GetUraniumByID(int id)
    {
        int umanium = 0;
        if (htDatas.ContainsKey(id))
        {
            string dd= ((Hashtable)htDatas[id])["uranium"].ToString() ;
            if (!int.TryParse(dd, out umanium))
            {
                return 0;
            }
            
            
        }
        return umanium;
    }

    /// <summary>
    /// 母舰等级
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static int GetLevelByID(int id)
    {
        int level = 0;
        if (htDatas.ContainsKey(id))
        {
            // Reads the capitalised "Level" column; a blank cell reads as level 0.
            string dd= ((Hashtable)htDatas[id])["Level"].ToString()   ;
            if (!int.TryParse(dd, out level))
            {
                return 0;
            }
           
        
        }
     
        return level;
    }

    public static int GetSkillByID(int id)
    {
        int skillID = 0;
        if (htDatas.ContainsKey(id))
        {
            // A result of 0 can come from an unknown ID, a blank cell or a non-numeric cell alike.
            string dd = ((Hashtable)htDatas[id])["skill"].ToString();
            if (!int.TryParse(dd, out skillID))
            {
                return 0;
            }
        }
        return skillID;
    }


    public static string GetBodyByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // A body cell of "X" returns "Prefabs/X", while an unknown ID returns an empty string
            // without the prefix.
            return MotherShipConfig.shipPath + ((Hashtable)htDatas[id])["body"].ToString();
        }
        return string.Empty;
    }
}
