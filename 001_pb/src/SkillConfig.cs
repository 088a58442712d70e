/*
 * Loads the "Configs/Skill" rows keyed by ID and returns what a skill's presentation needs: names,
 * prefab and sound paths, timings, a skill type and a buff placement. The anim, shoot, body, hit
 * and HitSound columns are returned with the "Media/" prefix, while pic and BodySound are returned
 * as stored. The float and enum getters use float.Parse and int.Parse, so they throw on malformed
 * text. Unknown ids give an empty string, 0 or the none member.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using UnityEngine;


public static class SkillConfig
{
    private static Hashtable htDatas = new Hashtable();
    /// <summary>
    /// Prefix joined onto asset names, so an anim value of "laser" becomes "Media/laser".
    /// </summary>
    private static string shipPath = "Media/";
    public static List<int> ids = new List<int>();
    public static void Init()
    {
        List<Dictionary<string, string>> configDatas = ConfigReader.ReadConfigFile("Configs/Skill");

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
    //通过ID获取技能名字
    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Name"].ToString();
        else
            return string.Empty;
    }

    //通过ID获取技能动画路径
    public static string GetAnimPrefabByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return shipPath + ((Hashtable)htDatas[id])["anim"].ToString();
        else
            return string.Empty;
    }
    public static string GetShootPrefabByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return shipPath + ((Hashtable)htDatas[id])["shoot"].ToString();
        else
            return string.Empty;
    }
    public static float GetShootTimeByID(int id)
    {
        // Parsed with the invariant culture, so a decimal point reads the same under
        // cultures that use a comma separator.
        if (htDatas.ContainsKey(id))
            return float.Parse(((Hashtable)htDatas[id])["shootTime"].ToString(), CultureInfo.InvariantCulture);
        else
            return 0;
    }
    public static string GetBodyPrefabByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return shipPath + ((Hashtable)htDatas[id])["body"].ToString();
        else
            return string.Empty;
    }
    public static float GetBodyTimeByID(int id)
    {
        // Unlike GetShootTimeByID, this parse follows the current culture, so how "0.5" is read
        // depends on the device's decimal separator.
        if (htDatas.ContainsKey(id))
            return float.Parse(((Hashtable)htDatas[id])["bodyTime"].ToString());
        else
            return 0;
    }
    public static string GetHitPrefabByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return shipPath + ((Hashtable)htDatas[id])["hit"].ToString();
        else
            return string.Empty;
    }
    public static string GetHitSoundByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return shipPath + ((Hashtable)htDatas[id])["HitSound"].ToString();
        else
            return string.Empty;
    }
    public static SkillType GetTypeID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // Logs the id and the raw Type text on every call, before the parse, so a bad value
            // appears in the log before int.Parse throws.
            Debug.Log("id:" + id + "(Hashtable)htDatas[id])[\"Type\"].ToString()" + ((Hashtable)htDatas[id])["Type"].ToString());
            // The number maps to SkillType by member position: 0 none, 1 SingleMissile, 2 Laser, 3
            // multi, 4 BlackHole, 5 Buf. A number outside that range casts without error to an
            // unnamed SkillType value.
            return (SkillType)(int.Parse(((Hashtable)htDatas[id])["Type"].ToString()));
        }
        else
            return SkillType.none;
    }
    public static BufBodyLocType GetBufBodyLocType(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // The bufBodyLoc number maps by member position: 0 none, 1 Group, 2 Bottom, 3 Center.
            return (BufBodyLocType)(int.Parse(((Hashtable)htDatas[id])["bufBodyLoc"].ToString()));
        }
        else
            return BufBodyLocType.none;
    }
    public static string GetDialogByID(int id)
    {
        if (htDatas.ContainsKey(id))
            return ((Hashtable)htDatas[id])["Dialog"].ToString();
        else
            return string.Empty;
    }
    public static string GetPicByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // The pic value is returned without the Media/ prefix.
            return ((Hashtable)htDatas[id])["pic"].ToString();
        }
        else
            return string.Empty;
    }

    public static string GetBodySoundByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            return ((Hashtable)htDatas[id])["BodySound"].ToString();
        }
        else
            return string.Empty;
    }

    /// <summary>
    /// Member order fixes the numbers that the Type column uses, so inserting or reordering members
    /// changes how existing rows are read.
    /// </summary>
    public enum SkillType
    {
        none,
        SingleMissile,
        Laser,
        multi,
        BlackHole,
        Buf
    }
    public enum BufBodyLocType
    {
        none,
        Group,
        Bottom,
        Center
    }
}
