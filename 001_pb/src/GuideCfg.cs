/*
 * Loads the tutorial guide table and, on request, turns one row into a new GuideData object,
 * parsing numeric columns and treating flag columns equal to "1" as true. GetSeriesFirstGuide
 * walks idList in file order, so the first row of a series is whichever appears first in the file.
 */
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 引导配置
/// </summary>
public  class GuideCfg
{
	
	private static Hashtable htDatas = new Hashtable();
	public static List<int> idList = new List<int> ();
	public static  void Init()
	{
        
		List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/Guide");
		foreach (Dictionary<string, string> findata in list)
		{
			int id = System.Convert.ToInt32(findata["ID"]);
			idList.Add(id);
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

    public static GuideData GetGuideData(int id)

    {
        // Unknown IDs yield null, so callers must check before using the result.
        if (!htDatas.Contains(id))
        {
            
            return null;
        }
        GuideData data = new GuideData();
        Hashtable tb = (Hashtable)htDatas[id];
        data.ID = id;
        // An empty breakToID cell becomes 0 instead of failing to parse.
        data.breakToID = System.Convert.ToInt32(string.IsNullOrEmpty(tb["breakToID"].ToString())?"0":tb["breakToID"]);
        // Convert.ToInt32 throws on an empty string, so the Arrowdirect, NpcDirect and JumpType
        // cells must always hold numbers.
        data.arrowDirect = (ArrowDirect)System.Convert.ToInt32(tb["Arrowdirect"]);
        data.npcDirect = (NpcDirect)System.Convert.ToInt32(tb["NpcDirect"]);
        data.tip = tb["Tip_Guide"].ToString();
        data.lookTarget = tb["LookTarget"].ToString();
        data.clickTarget = tb["ClickTarget"].ToString();
        // Only the exact text "1" sets the flag; "true", "2" or a blank cell all give false.
        data.isClickHold_Wether = tb["ClickHold_Wether"].ToString() == "1";
        data.needCloseObjComplete = tb["NeedCloseObjComplete"].ToString();
        data.needShowObj = tb["NeedShowObj"].ToString();
        data.jumpType =(JumpType)System.Convert.ToInt32(tb["JumpType"]);
        data.isSendServer = tb["sendComplete"].ToString() == "1";
        // An empty Next_Guide cell becomes -1 rather than 0. The isShowHand, isLock and
        // completeParam1 fields are not set here and keep their default values.
        data.nextGuideID = System.Convert.ToInt32(tb["Next_Guide"].ToString() == string.Empty ? "-1" : tb["Next_Guide"]);
        return data;
    }

    /// <summary>
    /// Returns the ID of the first row in file order with this SeriesID.
    /// Returns -1 when no row matches.
    /// </summary>
    public static int GetSeriesFirstGuide(int sid)
    {
        Hashtable tb;
        string strSID = sid.ToString();
        foreach (int item in idList)
        {
            tb = (Hashtable)htDatas[item];
            // The comparison is on text, so a cell holding "05" does not match series 5.
            if (tb["SeriesID"].ToString() == strSID)
            {
                return item;
            }
        }
        return -1;
    }
}

public class GuideData
{
    public int ID;
    public int  breakToID;
    public ArrowDirect arrowDirect;
    public NpcDirect npcDirect;
    public bool isShowHand;
    public string tip;
    public string lookTarget;
    public string clickTarget;
    public bool isLock;
    public bool isClickHold_Wether;

    public string needCloseObjComplete;
    public string needShowObj;
    public string completeParam1;

    

    public JumpType jumpType;

	public bool isSendServer;

    public int nextGuideID;

}
