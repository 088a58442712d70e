using System;
using System.Collections.Generic;
using pb;

/// <summary>
/// 游戏全局控制类
/// </summary>
public static class GameManager{

	/// <summary>
	/// 数据改变事件
	/// </summary>
	public  delegate void OnPlayerDataChanged();
	
	/// <summary>
	/// 数据改变事件
	/// </summary>
	public static OnPlayerDataChanged onPlayerDataChanged;


	/// <summary>
	/// 升级数据刷新
	/// </summary>
	public static void AccessUpdate()
	{
		SoundManager.Init();			//音效初始化
	}	


	/// <summary>
	/// 侦听错误
	/// </summary>
	public static void ConectServerSuccess()
	{
		// Registered on connect rather than login, so errors sent during the login exchange are
		// already shown. LoginOut removes this listener.
		Messenger.AddListener<byte[]>(PacketID.PACKET_SERVER_ERROR,OnServerError);
	}


	/// <summary>
	/// 登录成功回应
	/// </summary>
	public static void LoginSuccess()
	{
		// Subsystems start only after a successful login. The sync listener is added last, so
		// pushed player data is not merged before these managers exist.
		BuildManager.initBuilds();
		ResTimeManager.Init();
		WarshipTimeManager.Init();
		SecondShipFactoryManager.Init();
		ShipUpTimeManager.Init();
		ItemTimeManager.Init();
		TechTimeManager.Init();//time
		MothershipTimeManager.Init();//time
		ChatMessageManager.Init();
		TaskManager.Init();
        FormationDeployManager.InitMotherShipUseInfo();
		WorldMapManager.InitWarshipTeamTimer();

		RankManager.Init();
		MailManager.Init();
		BaseStateManager.Init();

		// Also called again from MergePlayerInfo whenever isInGuild changes.
		GuildManager.Init();

		IntelligenceManager.Init();
		EnemyTeamManager.Init();
		GameCenterManager.Init();

		//侦听服务器推送改变的数据
		Messenger.AddListener<byte[]>(PacketID.PACKET_SYNC_PLAYER_INFO_DATA,OnSyncPlayerinfo);
	}

	private static int count;

	/// <summary>
	/// 合并数据
	/// </summary>
	private static void MergePlayerInfo(SyncPlayerInfo bytes)
	{
		// Fields are applied in the order the server lists them; a name not matched below is
		// ignored and leaves the local value as it was.
		foreach(string field in bytes.syncFields)
		{
			if(field == "level")
			{
				PlayerData.playerInfo.level = bytes.playerInfo.level;
				DCAccount.setLevel(bytes.playerInfo.level);//update datacollect info
			}
			else if(field == "exp")
			{
				PlayerData.playerInfo.exp = bytes.playerInfo.exp;
			}
			else if(field == "expLimit")
			{
				PlayerData.playerInfo.expLimit = bytes.playerInfo.expLimit;
			}
			else if(field == "reputationLevel")
			{
				PlayerData.playerInfo.reputationLevel = bytes.playerInfo.reputationLevel;
			}
			else if(field == "reputation")
			{
				PlayerData.playerInfo.reputation = bytes.playerInfo.reputation;
			}
			else if(field == "limitReputation")
			{
				PlayerData.playerInfo.limitReputation = bytes.playerInfo.limitReputation;
			}
			else if(field == "diamond")
			{
				PlayerData.playerInfo.diamond = bytes.playerInfo.diamond;
			}
			else if (field == "energy")
			{
				PlayerData.playerInfo.energy = bytes.playerInfo.energy;
				DCCoin.setCoinNum(bytes.playerInfo.energy.crystal,"crystal");
				DCCoin.setCoinNum(bytes.playerInfo.energy.uranium,"uranium");
				DCCoin.setCoinNum(bytes.playerInfo.energy.silicate,"silicate");
				DCCoin.setCoinNum(bytes.playerInfo.energy.gold,"gold");
			}
			else if(field == "leadTroops")
			{
				PlayerData.playerInfo.leadTroops = bytes.playerInfo.leadTroops;
			}
			else if(field == "resourceInfos")
			{
				//修改数据
				List<BuildInfo> resources = PlayerData.playerInfo.resourceInfos;

				// count is a static shared with the other list branches, so it only holds a value
				// between being set here and the loop below; nothing should read it outside that
				// span.
				count = bytes.playerInfo.resourceInfos.Count;
				// The alert is decided before Clear() runs, because afterwards the old length is
				// gone. For example, 3 local entries against 4 pushed entries shows the alert,
				// while 4 against 4 or fewer does not.
				if(count > resources.Count)
				{
					//请求增加资源,提示信
					AutoAlert.Show(LangConfig.GetString("L0036"));
				}
				// The list object is cleared and refilled rather than replaced, so any code
				// holding a reference to PlayerData.playerInfo.resourceInfos sees the new
				// contents. An empty pushed list leaves it empty.
				resources.Clear();
				for( int i =0 ; i < count ; ++ i)
				{
					resources.Add(bytes.playerInfo.resourceInfos[i]);
					// Each pushed entry is also handed to ResourceCtrl as it is added, so the
					// local list and the resource control receive the same entries in the same
					// order.
					ResourceCtrl.UpdateResourceInfo(bytes.playerInfo.resourceInfos[i]);
				}
			}
			else if(field == "cards")
			{
				// The pushed list fully replaces the local one; entries missing from the push are
				// dropped and are not merged by ID.
				List<Card> cards = PlayerData.playerInfo.cards;
				cards.Clear();				
				count = bytes.playerInfo.cards.Count;
				for( int i =0 ; i < count ; ++ i)
				{
					UnityEngine.Debug.Log("i="+i+" "+bytes.playerInfo.cards[i].ID);
					cards.Add(bytes.playerInfo.cards[i]);
				}
			}

			else if (field == "achievement")
			{
				PlayerData.playerInfo.achievement = bytes.playerInfo.achievement;
			}

			else if(field == "productions")
			{
				List<Production> productions = PlayerData.playerInfo.productions;
				productions.Clear();
				count = bytes.playerInfo.productions.Count;
				for(int i = 0 ; i < count ; i ++)
				{
					productions.Add(bytes.playerInfo.productions[i]);
				}
			}
			else if (field == "rankInfos")
			{
				List<RankInfo> rankInfos = PlayerData.playerInfo.rankInfos;
				rankInfos.Clear();
				count = bytes.playerInfo.rankInfos.Count;
				for (int i = 0; i < count; i++)
				{
					rankInfos.Add(bytes.playerInfo.rankInfos[i]);
				}
			}
			else if (field == "power")
			{
				PlayerData.playerInfo.power = bytes.playerInfo.power;
			}
			else if (field == "combatPower")
			{
				PlayerData.playerInfo.combatPower = bytes.playerInfo.combatPower;
			}
			else if (field == "levelBufs")
			{
				List<pb.LevelBuf> levelBufs = PlayerData.playerInfo.levelBufs;
				levelBufs.Clear();
				count = bytes.playerInfo.levelBufs.Count;
				for (int i = 0; i < count; i++)
				{
					levelBufs.Add(bytes.playerInfo.levelBufs[i]);
				}
			}
			else if (field == "isInGuild")
			{
				// GuildManager.Init() runs again only when the guild membership flag actually
				// flips, so a push that repeats the current value does not reinitialise guild
				// state.
				if (PlayerData.playerInfo.isInGuild != bytes.playerInfo.isInGuild)
				{
					PlayerData.playerInfo.isInGuild = bytes.playerInfo.isInGuild;
					GuildManager.Init();
				}
			}
			else if (field == "vipExp")
			{
				PlayerData.playerInfo.vipExp = bytes.playerInfo.vipExp;
			}
			else if (field == "vipLevel")
			{
				PlayerData.playerInfo.vipLevel = bytes.playerInfo.vipLevel;
			}
			else if (field == "vipExpLimit")
			{
				PlayerData.playerInfo.vipExpLimit = bytes.playerInfo.vipExpLimit;
			}
			else if (field == "recharges")
			{
				// Only a false-to-true change is applied. A push of false never clears a local
				// true, and a repeated true does not call IsFirstRecharge() again.
				if (PlayerData.playerInfo.recharges.received == false && bytes.playerInfo.recharges.received == true)
				{
					PlayerData.playerInfo.recharges.received = bytes.playerInfo.recharges.received;

					if (VipPanel.instance != null)
					{
						VipPanel.instance.IsFirstRecharge();
					}
				}
			}
			else if (field == "itemsInBackpack")
			{
				// Cleared and refilled in place, like the other lists, so existing references to
				// the backpack list remain valid.
				PlayerData.playerInfo.itemsInBackpack.Clear();
				PlayerData.playerInfo.itemsInBackpack.AddRange(bytes.playerInfo.itemsInBackpack);
			}
			else if (field == "technologyPoint")
			{
				PlayerData.playerInfo.technologyPoint = bytes.playerInfo.technologyPoint;
			}
			else if (field == "warShipsIsHave")
			{
				PlayerData.playerInfo.warShipsIsHave.Clear();
				PlayerData.playerInfo.warShipsIsHave.AddRange(bytes.playerInfo.warShipsIsHave);
			}

		}
	}

	/// <summary>
	/// 服务器推送修改玩家数据信息.
	/// </summary>
	private static void OnSyncPlayerinfo(byte[] bytes)
	{
		UnityEngine.Debug.Log("OnSyncPlayerinfo()");
		// The merge must finish before the refresh loop below, because the panels read PlayerData
		// when they redraw.
		SyncPlayerInfo lr=NetService.ProtoDeserialize<SyncPlayerInfo>(bytes);
		MergePlayerInfo(lr);
		foreach(string field in lr.syncFields)
		{
			UnityEngine.Debug.Log("field="+field);
			// Only these fields trigger a redraw. Fields such as resourceInfos, cards or isInGuild
			// are merged but do not refresh MainUi, RolePanel, VipPanel or subscribers here.
			if(field == "level" || field == "exp" || field == "expLimit" || field == "energy" || field == "diamond" || field == "power" || field == "combatPower"
				|| field == "vipExp"  || field == "vipLevel" || field == "vipExpLimit")
			{
				// Each panel is refreshed only while its static instance exists, so a screen that
				// is not open is skipped.
				if(MainUi.instance != null)
				{
					
					MainUi.instance.RefurbishPlayerData();
				}
				if(RolePanel.instance != null)
				{
					RolePanel.instance.InitPlayerInfo();
				}

			if (VipPanel.instance != null)
			{
				VipPanel.instance.UpdateVipInfo();
			}

                if (onPlayerDataChanged != null)
                {
                    onPlayerDataChanged();
                }
                // At most one refresh per push: the loop stops at the first matching field, so a
                // push containing both level and energy redraws once.
                break;
			}
		}
	}
	
		

	/// <summary>
	/// 服务器错误后执行
	/// </summary>
	private static void OnServerError(byte[] bytes)
	{
		// The raw packet is logged as hex before decoding, so the bytes are still recorded if
		// ProtoDeserialize fails on them.
		UnityEngine.Debug.Log("OnServerError() "+BitConverter.ToString(bytes));
		Error lr=NetService.ProtoDeserialize<Error>(bytes);
		UnityEngine.Debug.Log("lr.content="+lr.content);
		//错误提示
		AutoAlert.Show(lr.content);
	}

	/// <summary>
	/// 清除游戏缓存信息,用于登录注销操作.
	/// </summary>
	public static void LoginOut()
	{
		// Guide and timer state are cleared before the connection is closed and the listeners are
		// dropped.
		GuideManager.Clear();
		TimerManager.Clear();
		NetService.Close();
		Messenger.Clear();
		// These explicit removals follow Messenger.Clear() and detach the two handlers this class
		// added in ConectServerSuccess and LoginSuccess.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_SERVER_ERROR,OnServerError);
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_SYNC_PLAYER_INFO_DATA,OnSyncPlayerinfo);
		DCAgent.onKillProcessOrExit();
	}

	/// <summary>
	/// 应用程序暂停时,返回登录界面.
	/// </summary>
	public static void OnApplicationPause()
	{
		// A pause is treated as a full logout, so on return the player goes back to the login
		// scene and must sign in again, which runs LoginSuccess once more.
		LoginOut();
		SceneManager.LoadToScene(SceneManager.Scenes.Login);
	}

	/// <summary>
	/// 当游戏退出时
	/// </summary>
	public static void ApplicationQuit()
	{
		NetService.Close();
		DCAccount.logout();
		DCAgent.onKillProcessOrExit();
	}
}
/// <summary>
/// 场景管理器
/// </summary>
public static class SceneManager
{
	/// <summary>
	/// 场景的类型.
	/// </summary>
	public enum Scenes
	{
		/// <summary>
		/// The numeric values are explicit; changing them alters any stored or compared Scenes
		/// value.
		/// </summary>
		AssetUpdate = 1,		//更新场景
		Login = 2,				//登录界面
		MainCity = 3,			//主城
		Map = 4,				//战略地图
		WorldMap = 5,			//世界地图
		Diggings = 6,			//采集区
		Fight = 7,				//战斗界面
		Movie = 8,				//动画界面
		/// <summary>
		/// SceneExcessLoading and CommonUIScene have no branch in LoadToScene, so passing them to
		/// it only sets nowScene.
		/// </summary>
		SceneExcessLoading = 9,	//过度场景
		SceneLoading = 10,		//转换载入界面
		CommonUIScene = 11,		//常用界面

	    Bag = 12,				//背包
		Chat = 13,				//聊天		
		Role = 14,				//角色			
		ShipFactory1 = 15,			//航母舰船工厂
		ShipFactory2 = 16,			//舰队舰船工厂 
		Formation = 17,			//编队		
		ItemFactory = 18,		//道具工厂
		MotherShip = 19,		//母舰
		TechCenter = 20,		//科技中心
		MainCenter = 21,		//主控中心
		Warehouse1 = 22,		//仓库
		Warehouse2 = 23,		//仓库2
		ShipUpFactory = 24,		//舰船升级工厂
		GoldFactory = 25,		//矿石精练厂
		Collect = 26,			//采集
		Mail = 27,				//邮件
		BaseState = 28,			//基地状态
		Task = 29,				//任务
		Rank = 30,				//排行
		Vip = 31,				//VIP
		Help = 32,				//帮助
		Guild = 33,				//公会
		Intelligence = 34,		//情报
	}

	/// <summary>
	/// Set by LoadToScene before the level loads and read later by OnSceneLoaded, so it must not
	/// change between the two calls.
	/// </summary>
	public static Scenes nowScene = Scenes.AssetUpdate;
	public static bool isWillLoad = false;

	/// <summary>
	/// 加载场景
	/// </summary>
	public static void LoadToScene(Scenes scene)
	{
		UnityEngine.Debug.Log("SceneManager::LoadToScene()"+scene);
		//清空Button界面
		UIButton.currentUIButtion = null;
		
		// Unused assets are released and the GC runs both before and after the load.
		UnityEngine.Resources.UnloadUnusedAssets();
		GC.Collect();

		// nowScene is assigned before the switch so that OnSceneLoaded, which runs after Unity
		// finishes loading, knows which scene was requested.
		nowScene = scene;

		switch(nowScene)
		{
			// AssetUpdate loads nothing; only nowScene changes.
			case Scenes.AssetUpdate:	//更新场景
				break;
			
			case Scenes.Login:			//登录场景
				AssetManager.LoadScene("Login");
				UnityEngine.Application.LoadLevel("Login");
				break;


			case Scenes.MainCity:		//主城
				AssetManager.LoadScene("MainCity");
				UnityEngine.Application.LoadLevel("MainCity");
				break;


			case Scenes.Map:			//战略地图
				AssetManager.LoadScene("Map");
				UnityEngine.Application.LoadLevel("Map");
				break;
			case Scenes.WorldMap:		//世界地图
				AssetManager.LoadScene("WorldMap");
				UnityEngine.Application.LoadLevel("WorldMap");
				break;
			
			case Scenes.Diggings:		//采集区
				AssetManager.LoadScene("Diggings");
				UnityEngine.Application.LoadLevel("Diggings");
				break;
			
			case Scenes.Fight:			//战斗界面
				AssetManager.LoadScene("Fight");
				UnityEngine.Application.LoadLevel("Fight");
				break;

			case Scenes.SceneLoading:	//转换界面
				AssetManager.LoadScene("SceneLoading");
				UnityEngine.Application.LoadLevel("SceneLoading");
				break;

			case Scenes.Movie:			//动画场景
				AssetManager.LoadScene("Movie");
				UnityEngine.Application.LoadLevel("Movie");
				break;

	
			//下面是属于常用界面逻辑
			case Scenes.Bag:
			case Scenes.Chat:
			case Scenes.Role:
			case Scenes.ShipFactory1:
			case Scenes.ShipFactory2:
			case Scenes.Formation:
			case Scenes.ItemFactory:
			case Scenes.MotherShip:
			case Scenes.TechCenter:
			case Scenes.MainCenter:
			case Scenes.Warehouse1:
			case Scenes.Warehouse2:
			case Scenes.ShipUpFactory:
			case Scenes.GoldFactory:
			case Scenes.Collect:
			case Scenes.Mail:
			case Scenes.BaseState:
			case Scenes.Task:
			case Scenes.Rank:
			case Scenes.Vip:
			case Scenes.Help:
			case Scenes.Guild:
			case Scenes.Intelligence:
				AssetManager.LoadScene("CommonUIScene");
				UnityEngine.Application.LoadLevel("CommonUIScene");
				break;

		
		}
		UnityEngine.Resources.UnloadUnusedAssets();
		GC.Collect();
	}


	/// <summary>
	/// 场景加载后执行，对象要在load的地方实例化.
	/// </summary>
	public static void OnSceneLoaded()
	{
		UnityEngine.Debug.Log("SceneManager::OnSceneLoaded() "+nowScene);
		// Unused assets are unloaded again once the new scene exists, after references to objects
		// from the previous scene have gone.
		UnityEngine.Resources.UnloadUnusedAssets();
		GC.Collect();		
		
		UnityEngine.GameObject ui = null;

		switch(nowScene)
		{
			case Scenes.AssetUpdate:	//更新场景
				break;
			
			case Scenes.Login:			//登录场景
				WindowsManager.LoadWindow(WindowsManager.Windows.LoginPanel);
				SoundManager.PlayLoginMusic();
				break;
			
			
			case Scenes.MainCity:		//主城
				//场景拖拽控制事件
				UIManager.AddUI("MainCityDragPanel")
						.AddComponent<MainCityRay>();
				
				//初始化主城界面
				UnityEngine.GameObject mainui = UIManager.AddUI("MainUIPanel");
				mainui.AddComponent<MainUi>();
				
				SoundManager.PlayMainCityMusic();
				break;


			case Scenes.Map:			//战略地图
				mainui = UIManager.AddUI("MapPanel");
				mainui.AddComponent<MapPanel>();

				SoundManager.PlayMainCityMusic();
				break;


			case Scenes.WorldMap:		//世界地图
				//场景拖拽控制事件
				UIManager.AddUI("MainCityDragPanel")
						.AddComponent<WorldMapRay>();
				
				//初始化主城界面
				mainui = UIManager.AddUI("WorldMap");
				mainui.AddComponent<WorldMapPanel>();
				
				SoundManager.PlayMainCityMusic();
				break;


			case Scenes.Diggings:		//采集区
				//场景拖拽控制事件
				UIManager.AddUI("ResourceAreaDragPanel")
						.AddComponent<ResourceAreaRay>();
				//初始化主城界面
				mainui = UIManager.AddUI("ResourceMainUI");
				mainui.AddComponent<ResourceMainUI>();
				
				SoundManager.PlayMainCityMusic();
				break;
			
			case Scenes.Fight:			//战斗界面
				// This depends on a GameObject named GameDriver being present in the Fight scene.
				UnityEngine.GameObject.Find("GameDriver")
						.AddComponent<b.BattlePlay>();

				SoundManager.PlayFightMusic();
				break;
			
			case Scenes.Movie:			//动画场景
				mainui = UIManager.AddUI("MovieWord");
				mainui.AddComponent<MoviePanel>();
				break;

			case Scenes.SceneLoading:	//转换界面
				UIManager.AddUI("SceneLoading")
						.AddComponent<SceneLoading>();
				break;
						
			case Scenes.SceneExcessLoading:	//载入场景
				// This looks up a different name, GameDrivers, from the one used for the Fight
				// scene.
				UnityEngine.GameObject.Find("GameDrivers")
						.AddComponent<SceneExcessLoading>();
				break;
			
			case Scenes.Role:
				ui = UIManager.AddUI("RolePanel");
				ui.AddComponent<RolePanel>();
				break;
			
			case Scenes.Bag:
				ui = UIManager.AddUI("BagPanel");
				ui.AddComponent<BagPanel>();
				break;
			case Scenes.Chat:
				ui = UIManager.AddUI("ChatPanel");
				ui.AddComponent<ChatPanel>();
				break;			
			
			case Scenes.ShipFactory1:
				// The static id is set before the panel component is added. ShipFactory1 uses 4
				// and ShipFactory2 uses 11 on the same prefab, so the value must be in place when
				// the component starts.
				ShipFactoryPanel.id = 4;
				ui = UIManager.AddUI("ShipFactory");
				ui.AddComponent<ShipFactoryPanel>();
				break;
			
			case Scenes.Formation:
				ui = UIManager.AddUI("Formation");
				ui.AddComponent<FormationPanel>();
				break;
			case Scenes.ShipFactory2:
				ShipFactoryPanel.id = 11;
				ui = UIManager.AddUI("ShipFactory");
				ui.AddComponent<ShipFactoryPanel>();
				break;
			
			case Scenes.ItemFactory:
				ui = UIManager.AddUI("ItemFactory");
				ui.AddComponent<ItemFactoryPanel>();
				break;
			
			case Scenes.MotherShip:
				MotherShipPanel.id = 12;
				ui = UIManager.AddUI("MotherShipPanel");
				ui.AddComponent<MotherShipPanel>();
				break;
			
			case Scenes.TechCenter:
				ui = UIManager.AddUI("TechCenter");
				ui.AddComponent<TechCenterPanel>();
				// Here techCenterID is set after the component is added, the reverse of the order
				// used for the id values elsewhere.
				TechConfig.techCenterID = 2;
				break;
			
			case Scenes.MainCenter:
				// MainCenter, Warehouse1, Warehouse2 and GoldFactory share the BuildingUpdatePanel
				// prefab and are told apart only by this id: 1, 3, 10 and 6.
				BuildUpgradePanel.id = 1;
				ui = UIManager.AddUI("BuildingUpdatePanel");
				ui.AddComponent<BuildUpgradePanel>();
				break;
			
			case Scenes.Warehouse1:
				BuildUpgradePanel.id = 3;
				ui = UIManager.AddUI("BuildingUpdatePanel");
				ui.AddComponent<BuildUpgradePanel>();
				break;
			case Scenes.Warehouse2:
				BuildUpgradePanel.id = 10;
				ui = UIManager.AddUI("BuildingUpdatePanel");
				ui.AddComponent<BuildUpgradePanel>();
				break;

			case Scenes.GoldFactory:
				BuildUpgradePanel.id = 6;
				ui = UIManager.AddUI("BuildingUpdatePanel");
				ui.AddComponent<BuildUpgradePanel>();
				break;
			
			case Scenes.ShipUpFactory:
				ShipUpFactoryPanel.id = 5;
				ui = UIManager.AddUI("ShipUpFactory");
				ui.AddComponent<ShipUpFactoryPanel>();
				break;

			case Scenes.Collect:
				ui = UIManager.AddUI("Collect");
				ui.AddComponent<CollectPanel>();
				break;

			case Scenes.Mail:
				ui = UIManager.AddUI("MailPanel");
				ui.AddComponent<MailPanel>();
				break;
			case Scenes.BaseState:
				ui = UIManager.AddUI("Statistics");
				ui.AddComponent<BaseStatePanel>();
				break;
			case Scenes.Task:
				ui = UIManager.AddUI("TaskPanel");
				ui.AddComponent<TaskPanel>();
				break;
			case Scenes.Rank:
				ui = UIManager.AddUI("RankPanel");
				ui.AddComponent<RankPanel>();
				break;
			case Scenes.Vip:
				ui = UIManager.AddUI("VipPanel");
				ui.AddComponent<VipPanel>();
				break;
			case Scenes.Help:
				ui = UIManager.AddUI("Help");
				ui.AddComponent<HelpPanel>();
				break;
			case Scenes.Guild:
				ui = UIManager.AddUI("GuildPanel");
				ui.AddComponent<GuildPanel>();
				break;
			case Scenes.Intelligence:
				ui = UIManager.AddUI("Intelligence");
				ui.AddComponent<IntelligencePanel>();
				break;
			default:
				break;
		}

		// Rank, Vip, Help, Guild and Intelligence are common-UI scenes but are not in this list,
		// so opening them starts no main-city music here.
		if( nowScene == Scenes.Bag ||
			nowScene == Scenes.Chat ||
			nowScene == Scenes.Role ||
			nowScene == Scenes.ShipFactory1 ||
			nowScene == Scenes.ShipFactory2 ||
			nowScene == Scenes.Formation ||
			nowScene == Scenes.ItemFactory ||
			nowScene == Scenes.MotherShip ||
			nowScene == Scenes.TechCenter ||
			nowScene == Scenes.MainCenter ||
			nowScene == Scenes.Warehouse1 ||
			nowScene == Scenes.Warehouse2 ||
			nowScene == Scenes.ShipUpFactory ||
			nowScene == Scenes.GoldFactory ||
			nowScene == Scenes.Collect ||
			nowScene == Scenes.Mail ||
			nowScene == Scenes.BaseState ||
			nowScene == Scenes.Task
			)
		{
			SoundManager.PlayMainCityMusic();
		}
	}
}
/// <summary>
/// 舰队工厂 界面管理器
/// </summary>
public static class ShipFactoryManager
{
	/// <summary>
	/// 初始化.
	/// </summary>
	public static void Init()
	{		
	}
}
/// <summary>
/// 窗口管理器
/// </summary>
public static class WindowsManager
{
	
	/// <summary>
	/// 窗口类型
	/// </summary>
	public enum Windows
	{
		/// <summary>
		/// The number in each trailing comment matches the enum's implicit value, counted from none
		/// as 0. Inserting a member shifts every value after it.
		/// </summary>
		none,						//0	
		LoginPanel,					//1	登录界面
		accountPanel,				//2	账号管理
		FindPassword,				//3	找回密码
		CreationRole,				//4	创建角色
		ChooseServer,				//5 选择服务器
		
		Bag,						//6	背包
		Chat,						//7	聊天
		Role,						//8	角色
		Operation,					//9	操控界面
		CardNode,					//10 卡牌结点
		ShipFactory1,				//11航母舰船工厂
		ShipFactory2,				//12舰队舰船工厂
		ShipUpFactory,				//13舰船升级工厂
		FactoryQueue,				//14工厂队列		
		Formation,					//15编队		
		Information,				//16信息		
		ItemFactory,				//17道具工厂
		MotherShip,					//18母舰
		MotherShipInfo,				//19母舰详细信息
		RepairPanel,				//20维修厂队列		
		Team,						//21小队	
		TechCenter,					//22科技中心		
		BuildingUpdate,				//23建筑升级		
		ChooseShip,					//24选择舰队		
		ChooseMotherShipPanel,		//25选择舰长
		MainCenter,					//26主控中心		
		Warehouse1,					//27仓库1		
		Warehouse2,					//28仓库2		
		MakeResource,				//29采集		
		UpResource,					//30采集升级		
		FightLosePanel,				//31战斗失败		
		FightWinPanel,				//32战斗胜利		
		Collect,					//33采集		
		Mail,						//34邮件		
		WorldMapTargetInfoPanel,	//35世界地图目标信息面板		
		Task,						//36任务
		ShipTips,					//37舰船tips
		Help,						//38帮助
		EnemyTeam,					//39敌军编队
		DailyReward,                //40每日奖励
		Checkin,                    //41签到
	}
	
	/// <summary>
	/// 当前窗口的类型
	/// </summary>
	public static Windows nowWindow = Windows.none;
	
	/// <summary>
	/// 实例化窗体
	/// </summary>
	public static void LoadWindow(Windows win)
	{
		UnityEngine.Debug.Log("LoadWindow::LoadWindow() "+win);
		// nowWindow is recorded even for windows that have no case below, and those create
		// nothing.
		nowWindow = win;			//当前窗口类型

		UnityEngine.GameObject go;
		switch(win)
		{
			
			//需要的时候添加窗口的实例化
			case Windows.LoginPanel:
				go = UIManager.AddUI("LoginScene/LoginPanel");
				go.AddComponent<LoginPanel>();
				break;

			case Windows.accountPanel:
				go = UIManager.AddUI("LoginScene/accountPanel");
				go.AddComponent<AccountPanel>();
				break;
				
			case Windows.FindPassword:
				go = UIManager.AddUI("LoginScene/FindPassword");
				go.AddComponent<FindPassword>();
				break;
			
			case Windows.CreationRole:
				go = UIManager.AddUI("LoginScene/CreationRole");
				go.AddComponent<CreationRole>();
				break;

			case Windows.ChooseServer:
				go = UIManager.AddUI("LoginScene/ChooseServer");
				go.AddComponent<ChooseServer>();
				break;
				
			case Windows.Role:
				go = UIManager.AddUI("RolePanel");		
				go.AddComponent<RolePanel>();				
				break;

			case Windows.Bag:
				go = UIManager.AddUI("BagPanel");		
				go.AddComponent<BagPanel>();				
				break;

			case Windows.Chat:
				go = UIManager.AddUI("ChatPanel");		
				go.AddComponent<ChatPanel>();				
				break;			

			case Windows.Operation:		//加载作战界面
				go = UIManager.AddUI("Operation");		
				go.AddComponent<OperationPanel>();				
				break;

			case Windows.CardNode:
				go = UIManager.AddUI("CardNode");		
				go.AddComponent<CardNodePanel>();
				break;			

			case Windows.ShipFactory1:
				// This repeats the ShipFactory id rule from OnSceneLoaded: the id is set before
				// the panel component is added, 4 for ShipFactory1 and 11 for ShipFactory2.
				ShipFactoryPanel.id = 4;
				go = UIManager.AddUI("ShipFactory");		
				go.AddComponent<ShipFactoryPanel>();				
				break;			
			case Windows.ShipFactory2:
				ShipFactoryPanel.id = 11;
				go = UIManager.AddUI("ShipFactory");		
				go.AddComponent<ShipFactoryPanel>();				
				break;			
			case Windows.ShipUpFactory:
				ShipUpFactoryPanel.id = 5;
				go = UIManager.AddUI("ShipUpFactory");		
				go.AddComponent<ShipUpFactoryPanel>();				
				break;	

			case Windows.FactoryQueue:
				go = UIManager.AddUI("FactoryQueue");		
				go.AddComponent<FactoryPanel>();				
				break;	

			case Windows.Formation:
				go = UIManager.AddUI("Formation");		
				go.AddComponent<FormationPanel>();				
				break;	

			case Windows.Information:
				go = UIManager.AddUI("Information");		
				go.AddComponent<InformationPanel>();				
				break;	

			case Windows.ItemFactory:
				// The item factory id is set only on this window path; the ItemFactory scene path
				// in OnSceneLoaded does not set it.
				ItemConfig.itemFactoryID = 8;
				go = UIManager.AddUI("ItemFactory");		
				go.AddComponent<ItemFactoryPanel>();				
				break;	

			case Windows.MotherShip:
				MotherShipPanel.id = 12;
				go = UIManager.AddUI("MotherShip");		
				go.AddComponent<MotherShipPanel>();				
				break;	

			case Windows.MotherShipInfo:
				go = UIManager.AddUI("MotherShipInfo");		
				go.AddComponent<MotherShipInfoPanel>();				
				break;	

			case Windows.RepairPanel:
				go = UIManager.AddUI("RepairPanel");		
				go.AddComponent<ChatPanel>();				
				break;	

			case Windows.Team:
				go = UIManager.AddUI("Team");		
				go.AddComponent<TeamPanel>();				
				break;	

			case Windows.TechCenter:
				go = UIManager.AddUI("TechCenter");		
				go.AddComponent<TechCenterPanel>();				
				TechConfig.techCenterID = 2;
				break;	

			case Windows.BuildingUpdate:
				go = UIManager.AddUI("BuildingUpdate");		
				go.AddComponent<BuildUpgradePanel>();				
				break;	
			case Windows.Warehouse1:
				BuildUpgradePanel.id = 3;
				go = UIManager.AddUI("BuildingUpdatePanel");		
				go.AddComponent<BuildUpgradePanel>();				
				break;			
			case Windows.Warehouse2:
				BuildUpgradePanel.id = 10;
				go = UIManager.AddUI("BuildingUpdatePanel");		
				go.AddComponent<BuildUpgradePanel>();				
				break;			
			case Windows.MainCenter:
				BuildUpgradePanel.id = 1;
				go = UIManager.AddUI("BuildingUpdatePanel");		
				go.AddComponent<BuildUpgradePanel>();				
				break;	

			case Windows.ChooseShip:
				go = UIManager.AddUI("ChooseShip");		
				go.AddComponent<ChooseShipPanel>();				
				break;	

			case Windows.ChooseMotherShipPanel:
				go = UIManager.AddUI("ChooseMotherShip");		
				go.AddComponent<ChooseMotherShipPanel>();				
				break;	

			case Windows.MakeResource:
				go = UIManager.AddUI("ChooseResource");		
				go.AddComponent<ResourcePanel>();				
				break;	

			case Windows.UpResource:
				go = UIManager.AddUI("UpResource");		
				go.AddComponent<ResourceUpPanel>();				
				break;	

			case Windows.FightLosePanel:
				go = UIManager.AddUI("Battle/FightLosePanel");		
				go.AddComponent<FightLosePanel>();				
				break;	

			case Windows.FightWinPanel:
				go = UIManager.AddUI("Battle/FightWinPanel");		
				go.AddComponent<FightWinPanel>();				
				break;	

			case Windows.Collect:
				go = UIManager.AddUI("Collect");		
				go.AddComponent<CollectPanel>();				
				break;	

			case Windows.Mail:
				go = UIManager.AddUI("MailPanel");		
				go.AddComponent<MailPanel>();				
				break;

			case Windows.WorldMapTargetInfoPanel:
				go = UIManager.AddUI("WorldMapTargetInfoPanel");		
				go.AddComponent<WorldMapTargetInfoPanel>();				
				break;	


			case Windows.Task:
				go = UIManager.AddUI("Mission");		
				go.AddComponent<TaskPanel>();				
				break;

			case Windows.ShipTips:
				go = UIManager.AddUI("ShipTips");		
				go.AddComponent<ShipTips>();				
				break;

			case Windows.Help:
				go = UIManager.AddUI("Help");		
				go.AddComponent<HelpPanel>();				
				break;

			case Windows.EnemyTeam:
				go = UIManager.AddUI("AttackMessage");		
				go.AddComponent<EnemyTeamPanel>();				
				break;

            case Windows.DailyReward:
                go = UIManager.AddUI("DailyRewardPanel");
                go.AddComponent<DailyRewardPanel>();
                break;
			case Windows.Checkin:
				UnityEngine.Debug.Log("Checkin");
				go = UIManager.AddUI("Loginreward");
				go.AddComponent<CheckinPannel>();
				break;
		
		}

		go = null;
	}
}
