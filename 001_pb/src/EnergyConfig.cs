/*
 * Loads the resource prop table into an ID-keyed map and returns, per ID, the type column as a
 * name, the icon, and a comma-separated prop ID list parsed into integers.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 能量配置
/// </summary>
public static class EnergyConfig
{
    private static Hashtable htDatas = new Hashtable();
    public static List<int> idList = new List<int>();
    
    public static void Init() {
		List<Dictionary<string,string>> list=ConfigReader.ReadConfigFile("Configs/Resourceprops");
		foreach(Dictionary<string,string> findata in list)
        {
			int id=System.Convert.ToInt32(findata["ID"]);
            idList.Add(id);

            htDatas.Add(id,new Hashtable());
            Hashtable findata1=(Hashtable)htDatas[id];
            
			foreach(KeyValuePair<string,string> data in findata)
            {
                if (data.Key == "ID") continue;
                findata1.Add(data.Key, data.Value);
            }
	    }
    }

    public static string GetNameByID(int id)
    {
        if (htDatas.ContainsKey(id))
        {
            // The "name" returned here is the text of the type column.
            return ((Hashtable)htDatas[id])["type"].ToString();
        }
        return string.Empty;
        
    }

	public static List<int> GetPropIDByID(int id)
	{
		List<int> ret = new List<int> ();
		if (htDatas.ContainsKey (id)) {
			string propId = ((Hashtable)htDatas [id]) ["PropID"].ToString ();
			// "3,7" yields [3,7], and int.Parse tolerates spaces around each number, but an empty
			// cell or a trailing comma leaves an empty piece that throws. An unknown ID returns a
			// new empty list.
			string[] strs = propId.Split(new char[]{','});
			foreach(string str in strs){
				ret.Add(int.Parse(str));
			}
            return ret;
        }
        return ret;
	}

	public static string GetIconByID(int id)
	{
		if (htDatas.ContainsKey(id))
		{
			return ((Hashtable) htDatas[id])["icon"].ToString();
		}
		return string.Empty;
		
	}
}
