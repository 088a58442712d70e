// The game server stand-in (stubs/GameServer): one account and its player record, kept in memory,
// and the plain starting values of a new role (no game rules: just something on every screen).
using System;
using System.Collections.Generic;
using System.IO;
using pb;

namespace GameServer
{
	public class Account
	{
		public string name;
		public string password;
		/// <summary>The player record; null until the role is created.</summary>
		public PlayerInfo info;
		/// <summary>Tasks of the role (PlayerInfo has no task list; they go out as SYNC_TASK_INFO).</summary>
		public readonly List<TaskInfo> tasks = new List<TaskInfo>();
		/// <summary>End times of the motherships being built, by uID (MotherShipInfo has no field for it).</summary>
		public readonly Dictionary<long, float> motherShipEnds = new Dictionary<long, float>();
		/// <summary>Guild invitations waiting for the role.</summary>
		public readonly List<GuildInviteInfo> invites = new List<GuildInviteInfo>();
		public Guild guild;
	}

	public class Guild
	{
		public GuildInfo info;
		public readonly List<Account> members = new List<Account>();
		public readonly Dictionary<Account, int> jobs = new Dictionary<Account, int>();
		public readonly List<Account> applicants = new List<Account>();
	}

	public partial class Server
	{
		readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
		readonly List<Guild> guilds = new List<Guild>();

		/// <summary>
		/// IDs of a design table (Resources/Configs/NAME.txt beside the program, the client's
		/// tab-separated format); empty when the table is absent. Only the ID column is read.
		/// </summary>
		static List<int> ConfigIds(string name)
		{
			List<int> ids = new List<int>();
			foreach (Dictionary<string, string> row in ConfigRows(name))
			{
				int id;
				if (row.ContainsKey("ID") && int.TryParse(row["ID"], out id)) ids.Add(id);
			}
			return ids;
		}

		/// <summary>The rows of a design table, each by column name; none when the table is absent.</summary>
		static List<Dictionary<string, string>> ConfigRows(string name)
		{
			List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
			string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Configs", name + ".txt");
			if (!File.Exists(path)) return rows;
			string[] header = null;
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#") || line.StartsWith("$")) continue;
				string[] cells = line.Split('\t');
				if (header == null) { header = cells; continue; }
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int i = 0; i < header.Length && i < cells.Length; i++) row[header[i].Trim()] = cells[i].Trim();
				rows.Add(row);
			}
			return rows;
		}

		/// <summary>The row of a design table with that ID.</summary>
		static Dictionary<string, string> Row(string name, int id)
		{
			Dictionary<string, string> row = ConfigRows(name).Find(x => x.ContainsKey("ID") && x["ID"] == id.ToString());
			if (row == null) throw new KeyNotFoundException("no " + name + " row " + id);
			return row;
		}

		static List<int> First(List<int> ids, int count)
		{
			return ids.GetRange(0, Math.Min(count, ids.Count));
		}

		Account FindRole(string roleName)
		{
			foreach (Account a in accounts.Values)
				if (a.info != null && a.info.RoleName == roleName) return a;
			return null;
		}

		/// <summary>
		/// A new role: the settings' commander level, badges, diamonds and resources, city buildings
		/// 1..17 at level 1, a few warships; its base on a point of its own (the roles before it count).
		/// </summary>
		PlayerInfo NewPlayer(CreateRoleReq req)
		{
			int index = 1;
			foreach (Account a in accounts.Values) if (a.info != null) index++;
			PlayerInfo p = new PlayerInfo
			{
				PlayerID = NewUid(), RoleName = req.RoleName, isMale = req.isMale,
				level = RoleLevel, exp = 0, expLimit = 100, vipLevel = RoleVipLevel, vipExp = 0, vipExpLimit = 100,
				power = 100, powerLimit = 100, combatPower = 100, governingLevel = 1, leadTroops = 100, otherTroops = 0,
				reputation = 0, limitReputation = 100, reputationLevel = 1, diamond = RoleDiamonds,
				achievement = 0, achievementLimit = 100, technologyPoint = 100, dailyTaskuID = -1, baseBuildCount = 1,
				energy = new Energy { gold = RoleResources, silicate = RoleResources, crystal = RoleResources, uranium = RoleResources, needBadge = RoleBadges },
				currentPoint = new Point { x = 100 + 4 * index, y = 100 },
				warshipInProduc = new InProdutionWarship { producID = NewUid() },
				warshipInProduc2 = new InProdutionWarship { producID = NewUid() },
				warshipInUpdate = new InProdutionWarship { producID = NewUid() },
				techInProduc = new InProdutionTech { producID = NewUid() },
				itemInProduc = new InProdutionItem { producID = NewUid() },
				recharges = new RewardInfo(),
				weekRewards = new WeekReward { currIndex = 1, rewardInfo = new RewardInfo() },
				dailyReward = new DailyReward { currIndex = 1, count = 0, total = 30, cycleReward = new RewardInfo() },
			};
			for (int id = 1; id <= 17; id++)
				p.buildInfos.Add(new BuildInfo { ID = id, uID = id, level = 1, limitLevel = 30, isUnlock = true,
					totalUpgradeTime = WorkSeconds, energy = new Energy() });
			// warShipsAll and itemsAll are the catalogues of what can be made (ships cost what their table row says,
			// items nothing); the player has a few of each.
			foreach (Dictionary<string, string> row in ConfigRows("OwnShip"))
				p.warShipsAll.Add(new WarShipInfo { ID = int.Parse(row["ID"]), uID = NewUid(), leftTime = WorkSeconds, totalTime = WorkSeconds, energy = Cost(row) });
			foreach (int id in First(ConfigIds("OwnShip"), 3))
				p.warShipsIsHave.Add(new WarShipInfo { ID = id, uID = NewUid(), count = 10, energy = new Energy() });
			foreach (int id in ConfigIds("Item"))
				p.itemsAll.Add(new ItemInfo { ID = id, uID = NewUid(), totalTime = WorkSeconds, leftTime = WorkSeconds, energy = new Energy() });
			foreach (ResourceType type in new[] { ResourceType.GOLD, ResourceType.SILICATE, ResourceType.CRYSTAL, ResourceType.URANIUM })
				p.productions.Add(new Production { type = type, producHour = 1000, capacityLimit = 100000 });
			foreach (int id in ConfigIds("PlayerSkill"))
				p.playerSkillInfo.Add(new PlayerSkillInfo { ID = id, uID = NewUid(), level = 0 });
			foreach (int id in ConfigIds("technology"))
				p.techInProduc.technologyInfos.Add(new BuildInfo { ID = id, uID = NewUid(), level = 0, limitLevel = 10,
					totalUpgradeTime = WorkSeconds, energy = new Energy() });
			foreach (int id in ConfigIds("Item"))
				p.itemsInShop.Add(new ItemInfo { ID = id, uID = NewUid(), count = 1, price = 10, totalTime = WorkSeconds, energy = new Energy() });
			foreach (int id in First(ConfigIds("Item"), 3))
				p.itemsInBackpack.Add(new ItemInfo { ID = id, uID = NewUid(), count = 5, energy = new Energy() });
			foreach (Dictionary<string, string> row in ConfigRows("MotherShip"))
			{
				MotherShipInfo ship = new MotherShipInfo { ID = int.Parse(row["ID"]), uID = NewUid(), status = MotherShipStatus.All,
					totalTime = WorkSeconds, energy = Cost(row) };
				ship.skill.Add(new MotherShipSkillInfo { ID = int.Parse(row["skill"]) });
				foreach (int equip in First(ConfigIds("accessories"), 8))
					ship.equip.Add(new MotherShipEquipInfo { ID = equip, uID = NewUid(), isUnlocked = true });
				p.motherShipInfos.Add(ship);
			}
			// The sign-in rewards are items of the Item table: one a day of the week, one a day of the month, and the cycle's.
			List<int> items = ConfigIds("Item");
			for (int day = 0; day < 7; day++)
				p.weekRewards.rewardInfo.rewards.Add(new ObjectInfo { ID = items[day % items.Count], count = 1 });
			for (int day = 0; day < 30; day++)
			{
				RewardInfo reward = new RewardInfo();
				reward.rewards.Add(new ObjectInfo { ID = items[day % items.Count], count = 1 });
				p.dailyReward.rewardInfos.Add(reward);
			}
			p.dailyReward.cycleReward.rewards.Add(new ObjectInfo { ID = items[0], count = 10 });
			// The first recharge's rewards: the items of the FirstBlood table's first row (ItemID, ItemNum: lists by commas).
			Dictionary<string, string> firstBlood = ConfigRows("FirstBlood")[0];
			string[] rewardIds = firstBlood["ItemID"].Split(','), rewardCounts = firstBlood["ItemNum"].Split(',');
			for (int i = 0; i < rewardIds.Length; i++)
				p.recharges.rewards.Add(new ObjectInfo { ID = int.Parse(rewardIds[i]), count = int.Parse(rewardCounts[i]) });
			// Parcels 1 (uranium) to 4 of the resource area are open and empty; the others stay locked (not sent).
			for (int loc = 1; loc <= 4; loc++)
				p.resourceInfos.Add(new BuildInfo { uID = NewUid(), LocIndex = loc, isUnlock = false, energy = new Energy() });
			for (int vip = 0; vip <= 15; vip++)
				p.isBuyVipPack.Add(false);
			return p;
		}

		/// <summary>What one of a design table's rows costs to make (its silicon, crystal and uranium columns).</summary>
		static Energy Cost(Dictionary<string, string> row)
		{
			return new Energy { silicate = long.Parse(row["silicon"]), crystal = long.Parse(row["crystal"]), uranium = long.Parse(row["uranium"]) };
		}

		/// <summary>
		/// The tasks a new role starts with: two story tasks, five daily tasks, three achievements.
		/// Making the role is done already: its story task, the first daily task and the basic
		/// achievement wait to be claimed (the role has not played, so nothing else moves on).
		/// </summary>
		void NewTasks(Account a)
		{
			a.tasks.Add(NewTask(TaskType.MAIN_TYPE, 1, "Upgrade the main centre"));
			a.tasks[0].mainTaskType = MainTaskType.BUILD_TYPE;
			TaskInfo role = Done(NewTask(TaskType.MAIN_TYPE, 1, "Make your role"));
			role.mainTaskType = MainTaskType.ROLE_TYPE;
			// and an item for the backpack (a reward of type 1)
			role.rewardList.Add(new ObjectInfo { ID = int.Parse(ConfigRows("MissionReward").Find(r => r["type"] == "1")["ID"]), count = 1 });
			a.tasks.Add(role);
			for (int star = 1; star <= 5; star++)
				a.tasks.Add(NewTask(TaskType.DAY_TYPE, star, "Daily task " + star));
			a.tasks[2].process = a.tasks[2].processLimit;
			foreach (AchiveType type in new[] { AchiveType.BASIC_TYPE, AchiveType.MILITARY_TYPE, AchiveType.HONOUR_TYPE })
			{
				TaskInfo t = NewTask(TaskType.ACHIVEMENT_TYPE, 1, "Achievement " + (int)type);
				t.achiveType = type;
				a.tasks.Add(type == AchiveType.BASIC_TYPE ? Done(t) : t);
			}
		}

		static TaskInfo Done(TaskInfo t)
		{
			t.process = t.processLimit;
			t.isFinished = true;
			return t;
		}

		TaskInfo NewTask(TaskType type, int star, string name)
		{
			TaskInfo t = new TaskInfo { uID = NewUid(), ID = (int)type, type = type, name = name, msg = name,
				starLevel = star, process = 0, processLimit = 1, achievementCount = 1 };
			t.rewardList.Add(new ObjectInfo { ID = 1, count = 100 });
			return t;
		}
	}
}
