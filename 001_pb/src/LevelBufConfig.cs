/*
 * Loads the in-battle buff table into an ID-keyed map and groups buffs by their numeric type:
 * GetBufTypes lists the distinct types, and GetBufsByType returns the IDs of one type. Both scan
 * idList in file order and call GetTypeByID for each entry, so Init must run first.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 战斗界面buffer配置
/// </summary>
public static class LevelBufConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> idList = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/LevelBuf");
        foreach (Dictionary<string, string> findata in list)
        {
            int id = System.Convert.ToInt32(findata["ID"]);
            idList.Add(id);

            htDatas.Add(id, new Hashtable());
            Hashtable findata1 = (Hashtable)htDatas[id];

            foreach (KeyValuePair<string, string> data in findata)
            {
                if (data.Key == "ID") continue;
                findata1.Add(data.Key, data.Value);
            }
        }
    }
    /// <summary>
    /// 获取指定类型的buf
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static int[] GetBufsByType(int type)
    {
        // The result always has three slots and unmatched slots stay 0: if only IDs 10 and 12 have
        // type 2, the result is [10,12,0], and a fourth match throws IndexOutOfRangeException.
        int[] reuslt = new int[3];
        int index = 0;

        for (int i = 0; i < idList.Count; ++i )
        {
            if (type == GetTypeByID(idList[i]))
            {
                reuslt[index] = idList[i];
                index++;
            }
        }
        return reuslt;
    }

    public static List<int> GetBufTypes()
    {
        List<int> ret = new List<int>();
        int count = idList.Count;
        int type = 0;
        for (int i =0 ;i < count; ++i )
        {
            type = GetTypeByID(idList[i]);
            // Keeps first-seen order without duplicates, so types 2, 1, 2, 3 give [2,1,3].
            if(!ret.Contains(type))
            {
                ret.Add(type);
            }
        }
        return ret;
    }
    public static int GetTypeByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return int.Parse(((Hashtable)htDatas[id])["type"].ToString());
        }
        // An unknown ID returns 0, the same value a row with type 0 returns.
        return 0;
    }
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["Name"].ToString();
        }
        return string.Empty;

    }
    public static string GetDescriptionByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["description"].ToString();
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
}
