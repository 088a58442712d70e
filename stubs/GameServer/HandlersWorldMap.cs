// The game server stand-in (stubs/GameServer): answers to the resource-area buildings (none above the
// command centre's level) and the world map (places, spying, fleets out, repairs, bookmarks). Fleets
// march, are recalled or arrive only when the client asks; a fleet sent at another player's base warns
// that player (NEW_ENEMY_TEAM); reaching it, it brings a report of rounds built from the two
// formations (HandlersBattle), no battle rules, and the warships the defence lost go into its owner's
// repair list.
using System.Collections.Generic;
using pb;

namespace GameServer
{
	public partial class Server
	{
		void AddWorldMapHandlers()
		{
			// uID 0: a new resource building of that ID on the open, empty parcel locIndex, built from level 0.
			On<BuildOperateReq>(PacketID.PACKET_RESOURCE_BUILD_OP_REQ, (s, r) =>
			{
				BuildInfo b = r.uID != 0 ? Find(s.Info.resourceInfos, r.uID, 0) : s.Info.resourceInfos.Find(x => x.LocIndex == r.locIndex && !x.isUnlock);
				if (b == null) throw new KeyNotFoundException("parcel " + r.locIndex + " is locked or built");
				if (r.uID == 0) { b.ID = r.ID; b.level = 0; b.limitLevel = 30; b.isUnlock = true; }
				// At the command centre's level it goes no higher: refused, its record unchanged (the client reads it first).
				if (b.level >= City(s, 0, 1).level)
				{
					Refuse(s, PacketID.PACKET_RESOURCE_BUILD_OP_REP, new BuildOperateRep { buildInfo = b }, "the command centre is at Lv." + b.level);
					return;
				}
				Send(s, PacketID.PACKET_RESOURCE_BUILD_OP_REP, new BuildOperateRep { isSuccess = true, buildInfo = Begin(b) });
			});
			On<BuildOperateReq>(PacketID.PACKET_RESOURCE_BUILD_OP_FINISH_REQ, (s, r) =>
				Send(s, PacketID.PACKET_RESOURCE_BUILD_OP_FINISH_REP, new BuildOperateCompleteRep { isSuccess = true,
					buildInfo = Finish(Find(s.Info.resourceInfos, r.uID, r.ID)) }));
			On<BuildSpeedUpReq>(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REQ, (s, r) =>
				Send(s, PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REP, new BuildSpeedUpRep { isSuccess = true,
					buildInfo = Finish(Find(s.Info.resourceInfos, r.uID, 0)) }));
			On<BuildCancelReq>(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REQ, (s, r) =>
				Send(s, PacketID.PACKET_RESOURCE_BUILD_CANCEL_REP, new BuildCancelRep { isSuccess = true,
					buildInfo = Idle(Find(s.Info.resourceInfos, r.uID, 0)) }));
			// Removed: the parcel is empty again.
			On<BuildCancelReq>(PacketID.PACKET_RESOURCE_BUILD_ROMOVE_REQ, (s, r) =>
			{
				BuildInfo b = Idle(Find(s.Info.resourceInfos, r.uID, 0));
				b.isUnlock = false;
				b.ID = b.level = 0;
				Send(s, PacketID.PACKET_RESOURCE_BUILD_ROMOVE_REP, new BuildCancelRep { isSuccess = true, buildInfo = b });
			});

			// The places are the players' bases and the map's resource fields within 10 points of the point asked
			// (held where one of the player's fleets is).
			On<PlaceRefreshReq>(PacketID.PACKET_WORLDMAP_REFRESH_REQ, (s, r) =>
			{
				PlaceRefreshRep rep = new PlaceRefreshRep { isSuccess = true };
				foreach (Account a in accounts.Values)
					if (a.info != null) rep.placeInfo.Add(Place(a));
				foreach (PlaceInfo field in fields)
				{
					if (r.point == null || System.Math.Abs(field.point.x - r.point.x) > 10 || System.Math.Abs(field.point.y - r.point.y) > 10) continue;
					PlaceInfo place = (PlaceInfo)model.DeepClone(field);
					place.isHolded = s.Info.warshipTeamInfos.Exists(t => t.point.x == field.point.x && t.point.y == field.point.y);
					rep.placeInfo.Add(place);
				}
				Send(s, PacketID.PACKET_WORLDMAP_REFRESH_REP, rep);
			});
			On<PlaceRefreshReq>(PacketID.PACKET_WORLDMAP_DETECT_REQ, (s, r) =>
			{
				Account target = AtPoint(r.point);
				DetectInfo info = new DetectInfo { guardTeam = target != null ? target.info.RoleName : "", energy = target != null ? target.info.energy : new Energy(),
					detectTime = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm"), time = UnixTime() };
				if (target != null) info.formationInfos.AddRange(target.info.formationInfo);
				Send(s, PacketID.PACKET_WORLDMAP_DETECT_REP, new DetectRep { isSuccess = true, detectInfo = info });
			});
			On<PlaceAttackReq>(PacketID.PACKET_WORLDMAP_ATTACK_REQ, (s, r) =>
			{
				WarshipTeamInfo team = new WarshipTeamInfo { uID = NewUid(), name = s.Info.RoleName, level = s.Info.level, point = r.point,
					leftTime = WorkSeconds, totalTime = WorkSeconds, status = WarshipTeamStatus.MARCH };
				team.formationInfos.AddRange(r.formationInfos);
				s.Info.warshipTeamInfos.Add(team);
				foreach (FormationInfo f in r.formationInfos) if (f.loc != 7) Ships(s.Info.warShipsIsHave, f.shipID, -f.shipCount);
				WTSpeedUpOrInwardRep rep = new WTSpeedUpOrInwardRep { isSuccess = true, warshipTeamInfo = team };
				rep.formationInfos.AddRange(r.formationInfos);
				Send(s, PacketID.PACKET_WORLDMAP_ATTACK_REP, rep);
				// Another player's base: that player is warned of the fleet (kept in its record until the fleet gets there).
				Account target = AtPoint(r.point);
				if (target == null || target == s.account) return;
				WarshipTeamInfo enemy = (WarshipTeamInfo)model.DeepClone(team);
				target.info.enemyTeamInfos.Add(enemy);
				foreach (Session t in SessionsOf(target)) Send(t, PacketID.PACKET_NEW_ENEMY_TEAM, enemy);
			});
			On<WTSpeedUpOrInwardReq>(PacketID.PACKET_WT_INWARD_REQ, (s, r) =>
			{
				WarshipTeamInfo team = Team(s, r.uID);
				team.status = WarshipTeamStatus.INWARD;
				team.leftTime = team.totalTime = WorkSeconds;
				Unwarn(team);
				Send(s, PacketID.PACKET_WT_INWARD_REP, new WTSpeedUpOrInwardRep { isSuccess = true, warshipTeamInfo = team });
			}, r => PacketID.PACKET_WT_INWARD_REP);
			// The end of a leg: at a base the fleet turns home, elsewhere it gathers first; home, it
			// ends and its ships are back.
			On<WTSpeedUpOrInwardReq>(PacketID.PACKET_WT_FINISH_REQ, (s, r) =>
			{
				WarshipTeamInfo team = Team(s, r.uID);
				Account target = AtPoint(team.point);
				Unwarn(team);
				MailInfo report = null;
				if (team.status == WarshipTeamStatus.MARCH && target == null) team.status = WarshipTeamStatus.GATHER;
				else if (team.status != WarshipTeamStatus.INWARD)
				{
					if (team.status == WarshipTeamStatus.MARCH) report = Report(s, team, target);
					team.status = WarshipTeamStatus.INWARD;
				}
				else team.status = WarshipTeamStatus.END;
				team.leftTime = team.totalTime = team.status == WarshipTeamStatus.END ? 0 : WorkSeconds;
				if (team.status == WarshipTeamStatus.END)
				{
					s.Info.warshipTeamInfos.Remove(team);
					foreach (FormationInfo f in team.formationInfos) if (f.loc != 7) Ships(s.Info.warShipsIsHave, f.shipID, f.shipCount);
				}
				Send(s, PacketID.PACKET_WT_FINISH_REP, new WTSpeedUpOrInwardRep { isSuccess = true, warshipTeamInfo = team, mailInfo = report });
			}, r => PacketID.PACKET_WT_FINISH_REP);
			On<WTSpeedUpOrInwardReq>(PacketID.PACKET_WT_SPEED_UP_REQ, (s, r) =>
			{
				WarshipTeamInfo team = Team(s, r.uID);
				team.leftTime = 0;
				Send(s, PacketID.PACKET_WT_SPEED_UP_REP, new WTSpeedUpOrInwardRep { isSuccess = true, warshipTeamInfo = team });
			}, r => PacketID.PACKET_WT_SPEED_UP_REP);
			On<WTRepairReq>(PacketID.PACKET_WT_REPAIR_REQ, (s, r) =>
			{
				foreach (WarshipRepairInfo x in s.Info.warshipRepairInfo.FindAll(x => r.isAll || x.uID == r.uID))
				{
					Ships(s.Info.warShipsIsHave, x.ID, x.count);
					s.Info.warshipRepairInfo.Remove(x);
				}
				Send(s, PacketID.PACKET_WT_REPAIR_REP, Ok());
			});
			On<CollectInfo>(PacketID.PACKET_WORLDMAP_COLLECT_REQ, (s, r) =>
			{
				r.uID = NewUid();
				s.Info.collectInfos.Add(r);
				Send(s, PacketID.PACKET_WORLDMAP_COLLECT_REP, new CollectUpdateRep { isSuccess = true, collectInfo = r });
			});
			On<CollectInfo>(PacketID.PACKET_COLLECT_UPDATE_REQ, (s, r) =>
			{
				int at = s.Info.collectInfos.FindIndex(x => x.uID == r.uID);
				if (at < 0) throw new KeyNotFoundException("no bookmark " + r.uID);
				s.Info.collectInfos[at] = r;
				Send(s, PacketID.PACKET_COLLECT_UPDATE_REP, new CollectUpdateRep { isSuccess = true, collectInfo = r });
			});
			On<CollectInfo>(PacketID.PACKET_COLLECT_DELETE_REQ, (s, r) =>
			{
				s.Info.collectInfos.RemoveAll(x => x.uID == r.uID);
				Send(s, PacketID.PACKET_COLLECT_DELETE_REP, new CollectUpdateRep { isSuccess = true, collectInfo = r });
			});
			On<PlaceRefreshReq>(PacketID.PACKET_WORLD_MAP_CHANGE_HOME_REQ, (s, r) =>
			{
				if (r.point != null && AtPoint(r.point) == null) s.Info.currentPoint = r.point;
				PlaceRefreshRep rep = new PlaceRefreshRep { isSuccess = true };
				rep.placeInfo.Add(Place(s.account));
				Send(s, PacketID.PACKET_WORLD_MAP_CHANGE_HOME_REP, rep);
			});
		}

		static readonly PlaceInfo[] fields = {
			new PlaceInfo { name = "Crystal Field", level = 1, point = new Point { x = 100, y = 120 }, type = PlaceType.CRYSTAL_TYPE, headIndex = 201, detectGold = 100 },
			new PlaceInfo { name = "Gold Field", level = 2, point = new Point { x = 96, y = 120 }, type = PlaceType.GOLD_TYPE, headIndex = 202, detectGold = 100 } };

		/// <summary>The report of a fleet reaching a base, in the attacker's mail: its ships against the base's defence.</summary>
		MailInfo Report(Session s, WarshipTeamInfo team, Account target)
		{
			ReportInfo report = new ReportInfo { attacker = s.Info.RoleName, victim = target.info.RoleName, level = target.info.level,
				point = team.point, isWin = true, energy = new Energy(),
				battleContent = Battle(s, team.formationInfos, BattleContentPlayerType.Player, target.info.RoleName, target.info.formationInfo) };
			report.battleContent.teams[1].playerID = target.info.PlayerID;   // the base's side, whose player may replay it
			MailInfo mail = new MailInfo { uID = NewUid(), sender = target.info.RoleName, recipient = s.Info.RoleName, subject = "Battle report",
				mailContent = new MailContent { type = MailType.Report, reportInfo = report }, isNew = true,
				time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm") };
			s.Info.mailInfos.Add(mail);
			// The one attacked is told by NEW_MAIL; its report points at the attacker's base.
			MailInfo theirs = new MailInfo { uID = NewUid(), sender = s.Info.RoleName, recipient = target.info.RoleName, subject = mail.subject,
				mailContent = new MailContent { type = MailType.Report, reportInfo = new ReportInfo { attacker = report.attacker, victim = report.victim,
					level = s.Info.level, point = s.Info.currentPoint, isWin = true, energy = new Energy(), battleContent = report.battleContent } },
				isNew = true, time = mail.time };
			target.info.mailInfos.Add(theirs);
			foreach (Session t in SessionsOf(target)) Send(t, PacketID.PACKET_NEW_MAIL, theirs);
			// The defence's lost warships wait in its repair list (gold: the battle's hurt, 100 a ship; a diamond a ship).
			foreach (KeyValuePair<int, int> lost in Losses(report.battleContent, 2))
			{
				Ships(target.info.warShipsIsHave, lost.Key, -lost.Value);
				target.info.warshipRepairInfo.Add(new WarshipRepairInfo { uID = NewUid(), ID = lost.Key, count = lost.Value, gold = 100 * lost.Value, diamond = lost.Value });
			}
			foreach (Session t in SessionsOf(target)) Sync(t, "warShipsIsHave", "warshipRepairInfo");
			return mail;
		}

		/// <summary>The warning of a fleet (in the record of the one it marches on) goes once the fleet gets there or turns back.</summary>
		void Unwarn(WarshipTeamInfo team)
		{
			foreach (Account a in accounts.Values)
				if (a.info != null) a.info.enemyTeamInfos.RemoveAll(t => t.uID == team.uID);
		}

		PlaceInfo Place(Account a)
		{
			return new PlaceInfo { detectGold = 100, name = a.info.RoleName, level = a.info.level, rankLevel = a.info.reputationLevel, point = a.info.currentPoint,
				combatPower = a.info.combatPower, league = a.guild != null ? a.guild.info.name : "", type = PlaceType.BASE_TYPE,
				isProtected = a.info.isProtected, headIndex = a.info.isMale ? 1 : 0 };
		}

		Account AtPoint(Point point)
		{
			foreach (Account a in accounts.Values)
				if (a.info != null && point != null && a.info.currentPoint.x == point.x && a.info.currentPoint.y == point.y) return a;
			return null;
		}

		WarshipTeamInfo Team(Session s, long uID)
		{
			WarshipTeamInfo team = s.Info.warshipTeamInfos.Find(x => x.uID == uID);
			if (team == null) throw new KeyNotFoundException("no fleet " + uID);
			return team;
		}
	}
}
