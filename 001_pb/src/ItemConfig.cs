/*
 * Loads the item table into an ID-keyed map for type, name, dialog, picture, permit and status
 * lookups, and adds two queries on the player's live data: the item factory's level and how many
 * of an item are in the backpack. Init must run once before the config getters or GetBuffItemIds,
 * while the player-data queries don't depend on it. The numeric getters return -1 for an unknown
 * ID, which keeps that case apart from a real 0 in the table.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 道具配置
/// </summary>
public static class ItemConfig
{
        private static Hashtable htDatas = new Hashtable();
        public static List<int> idList = new List<int>();
        /// <summary>
        /// Building ID that GetCurrItemFactoryLv looks for among the player's buildings.
        /// </summary>
        public static int itemFactoryID = 8;
        public static int governingBookID=31;
	public static void Init()
	{
            List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/Item");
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
        public static int GetTypeByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                // A blank or non-numeric Type cell throws rather than returning -1; the permit and
                // status getters below behave the same way.
                return int.Parse(((Hashtable)htDatas[id])["Type"].ToString());
            }
            return -1;       
           
	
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
                return ((Hashtable)htDatas[id])["Dialog"].ToString();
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

        public static int GetPermitByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                return int.Parse(((Hashtable)htDatas[id])["permit"].ToString());
            }
            return -1;
        }

        public static int GetStatusByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                return int.Parse(((Hashtable)htDatas[id])["status"].ToString());
            }
            return -1;
        }
        
      public static int  GetCurrItemFactoryLv()
        {
            // Same search as BuildConfig.GetBuildLevelByID with this ID: the first matching
            // building record wins, and 0 means the player has no such building.
            int count = PlayerData.playerInfo.buildInfos.Count;
            for (int i = 0; i <count; i++)
                {
                    if (ItemConfig.itemFactoryID==PlayerData.playerInfo.buildInfos[i].ID)
                    {
                       return PlayerData.playerInfo.buildInfos[i].level;

                    }
                }
            return 0;
        }
          /// <summary>
      /// 得到背包中的道具数量
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public static int GetItemInBagNumByID(int id)
      {
          // Returns the count of the first backpack entry with this ID, or 0 when there is none;
          // later entries with the same ID are not added in.
          int count = PlayerData.playerInfo.itemsInBackpack.Count;
          for (int i = 0; i <count; i++)
          {
              if (id == PlayerData.playerInfo.itemsInBackpack[i].ID)
              {
                  return PlayerData.playerInfo.itemsInBackpack[i].count;
              }
          }
          return 0;
      }

      /// <summary>
      /// 获取所有的buff道具ID
      /// </summary>
      /// <returns></returns>
      public static List<int> GetBuffItemIds()
      {
          List<int> result = new List<int>();

          for(int i=0;i<idList.Count;++i)
          {
              // Buff items are those whose Type is 1. Every ID in idList has a row, so the -1 for
              // unknown IDs never appears here, and the result follows file order.
              if(GetTypeByID(idList[i]) == 1)
              {
                  result.Add(idList[i]);
              }
          }

          return result;
      }
}
