/*
 * Loads the building table into a per-ID map of column text and sorts every building ID into a
 * city list or a resource list by its type column. Init must run once before any lookup: it fills
 * idList in file order, then partitions it with GetTypeByID, which reads the map Init has just
 * built. The config getters read only that map and return an empty string, 0 or none for an
 * unknown ID. GetBuildLevelByID ignores the table and searches the player's current building
 * records instead.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Build配置
/// </summary>
public static class BuildConfig
{
        /// <summary>
        /// Maps each row's integer ID to a Hashtable of that row's other columns, keyed by header
        /// text, with every value kept as a raw string.
        /// </summary>
        private static Hashtable htDatas = new Hashtable();
        public static int CenterID = 1;
        public static List<int> idList = new List<int>();
        public static List<int> allCityBuildIdList = new List<int>();
        public static List<int> allResBuildIdList = new List<int>();
	public static void Init()
	{
            // Each row arrives as header-to-text pairs; a row without an ID column, or with a
            // non-numeric ID, throws here.
            List<Dictionary<string, string>> list = ConfigReader.ReadConfigFile("Configs/GameBuild");
            foreach (Dictionary<string, string> findata in list)
            {
                    int id = System.Convert.ToInt32(findata["ID"]);
                    idList.Add(id);

                    // Hashtable.Add throws on a repeated ID, so IDs must be unique in the file and
                    // Init must not run a second time.
                    htDatas.Add(id, new Hashtable());
                    Hashtable findata1 = (Hashtable)htDatas[id];
            
                    foreach (KeyValuePair<string, string> data in findata)
                    {
                            if (data.Key == "ID")
                                    continue;
                            findata1.Add(data.Key, data.Value);
                    }
	       

            }
            int count=idList.Count;
            for (int i=0;i<count;i++)
            {
                // Only type 1 (MainCityBuild) goes to the city list; types 2, 0 and any other
                // value all go to the resource list, so a row with type "0" is filed as a resource
                // building.
                if (BuildConfig.GetTypeByID(idList[i]) == BuildConfig.BuildType.MainCityBuild)
                {
                    allCityBuildIdList.Add(idList[i]);
                }
                else
                {
                    allResBuildIdList.Add(idList[i]);
                }
            }
	}
       public static int GetBuildLevelByID(int id)
       {
           // Returns the level of the first player building record whose ID matches, or 0 when
           // there is none, so a building not yet built reads as level 0.
           int count = PlayerData.playerInfo.buildInfos.Count;
           pb.BuildInfo build=null;
            for (int i = 0; i < count; i++)
           {
               build = PlayerData.playerInfo.buildInfos[i];
               if (build.ID == id)
                   return build.level;
           }
           return 0;

       }
        public static string GetNameByID(int id)
        {
            // A known ID whose row lacks this column makes the Hashtable indexer return null, and
            // ToString then throws; every getter below behaves the same way.
            if (htDatas.ContainsKey(id))
            {
                return ((Hashtable)htDatas[id])["Name"].ToString();
            }
            return string.Empty;

        }
        public static string GetContentByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                return ((Hashtable)htDatas[id])["Dialog"].ToString();
            }
            return string.Empty;

        }
        public static string GetObjNameByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                return ((Hashtable)htDatas[id])["ObjName"].ToString();
            }
            return string.Empty;

        }
        public static BuildType GetTypeByID(int id)
        {

            if (htDatas.ContainsKey(id))
            {
                // The type text is parsed and cast straight to BuildType, so "1" gives
                // MainCityBuild; non-numeric text throws, and an out-of-range number passes
                // through as an unnamed enum value.
                return (BuildType)int.Parse(((Hashtable)htDatas[id])["type"].ToString());
            }
            return BuildType.none;

        }

        public static string GetModelByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                return ((Hashtable)htDatas[id])["Model"].ToString();
            }
            return string.Empty;
        }

        public static int GetNeedCenterLvByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                // A blank or non-numeric CenterLevel cell throws here rather than returning 0.
                return  int.Parse(((Hashtable)htDatas[id])["CenterLevel"].ToString());
            }
            return 0;
        }
        public static string GetBuildPicByID(int id)
        {
            if (htDatas.ContainsKey(id))
            {
                return ((Hashtable)htDatas[id])["pic"].ToString();
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Values follow declaration order: none is 0, MainCityBuild is 1 and ResBuild is 2, which
        /// are the numbers the type column must hold.
        /// </summary>
        public enum BuildType
        {
              none,
            /// <summary>
            /// 城建筑
            /// </summary>
            MainCityBuild,
            /// <summary>
            /// 资源建筑
            /// </summary>
            ResBuild
	
        }



}
