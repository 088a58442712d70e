// The game server stand-in (stubs/GameServer): answers to the factories: warship building and
// upgrading, research, item production and motherships. A job goes into the record's queue with its
// end time; finishing or speeding up moves it into what the player has; cancelling drops it. No costs;
// a job of no count, or one that a design table puts above its building's level, is refused.
using System;
using System.Collections.Generic;
using pb;

namespace GameServer
{
	public partial class Server
	{
		void AddFactoryHandlers()
		{
			On<WarShipBuildReq>(PacketID.PACKET_WARSHIP_BUILD_REQ, (s, r) =>
			{
				Needs(s, r.buildID, Row("OwnShip", r.ID)["Level"]);
				Made(r.count);
				Send(s, PacketID.PACKET_WARSHIP_BUILD_REP, Queue(Line(s, r.buildID), r.ID, r.count));
			}, r => PacketID.PACKET_WARSHIP_BUILD_REP);
			// Upgrade: ID is the ShipUpdate row, uID the ship before it (as the client sends them); the
			// job makes the row's After ship, which the reply names.
			On<WarShipBuildReq>(PacketID.PACKET_WARSHIP_UPDATE_REQ, (s, r) =>
			{
				Made(r.count);
				Ships(s.Info.warShipsIsHave, (int)r.uID, -r.count);
				Send(s, PacketID.PACKET_WARSHIP_UPDATE_REP, Queue(s.Info.warshipInUpdate, int.Parse(Row("ShipUpdate", r.ID)["After"]), r.count));
			}, r => PacketID.PACKET_WARSHIP_UPDATE_REP);
			// A job no longer queued (cancelled, or finished already) is refused with the paired reply.
			On<WarShipBuildFinishReq>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REQ, (s, r) =>
			{
				InProdutionWarship line = Line(s, r.buildID);
				WarShipInfo w = Take(line, r.uID);
				Ships(s.Info.warShipsIsHave, w.ID, w.count);
				Send(s, FinishReply(r.buildID), new WarShipBuildFinishRep { isSuccess = true, ID = w.ID, uID = w.uID, producID = Active(line) });
			}, r => FinishReply(r.buildID));
			On<WarShipBuildSpeedUpReq>(PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REQ, (s, r) =>
			{
				InProdutionWarship line = Line(s, r.buildID);
				WarShipInfo w = Take(line, r.uID);
				Ships(s.Info.warShipsIsHave, w.ID, w.count);
				Send(s, PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP, new WarShipBuildSpeedUpRep { isSuccess = true, uID = w.uID, producID = Active(line) });
			}, r => PacketID.PACKET_WARSHIP_BUILD_SPEED_UP_REP);
			On<WarShipBuildCancelReq>(PacketID.PACKET_WARSHIP_BUILD_CANCEL_REQ, (s, r) =>
			{
				InProdutionWarship line = Line(s, r.buildID);
				WarShipInfo w = Take(line, r.uID);
				Send(s, PacketID.PACKET_WARSHIP_BUILD_CANCEL_REP, new WarShipBuildCancelRep { isSuccess = true, uID = w.uID, producID = Active(line) });
			}, r => PacketID.PACKET_WARSHIP_BUILD_CANCEL_REP);
			// Upgrade cancel: the ships go back under the ID before the upgrade (the request's ID).
			On<WarShipBuildReq>(PacketID.PACKET_WARSHIP_UPDATE_CANCEL_REQ, (s, r) =>
			{
				WarShipInfo w = Take(s.Info.warshipInUpdate, r.uID);
				Ships(s.Info.warShipsIsHave, r.ID, w.count);
				Send(s, PacketID.PACKET_WARSHIP_UPDATE_CANCEL_REP, new WarShipBuildRep { isSuccess = true, ID = r.ID, uID = w.uID,
					count = w.count, producID = Active(s.Info.warshipInUpdate) });
			}, r => PacketID.PACKET_WARSHIP_UPDATE_CANCEL_REP);

			// Research: producID names the tech (by ID) that is running. A tech goes no higher than the
			// role's reputation level, and needs the Tech Center's level that its row names.
			On<BuildOperateReq>(PacketID.PACKET_TECHNOLOGY_BUILD_OP_REQ, (s, r) =>
			{
				BuildInfo b = Find(s.Info.techInProduc.technologyInfos, r.uID, r.ID);
				Needs(s, TechCenterID, Row("technology", b.ID)["NeedBuilding LV"]);
				if (b.level >= s.Info.reputationLevel) throw new InvalidOperationException("tech " + b.ID + " is at the reputation level");
				Send(s, PacketID.PACKET_TECHNOLOGY_BUILD_OP_REP, new BuildOperateRep { isSuccess = true, buildInfo = Begin(b), producID = Research(s) });
			}, r => PacketID.PACKET_TECHNOLOGY_BUILD_OP_REP);
			On<BuildOperateReq>(PacketID.PACKET_TECHNOLOGY_BUILD_OP_FINISH_REQ, (s, r) =>
			{
				BuildInfo b = Finish(Find(s.Info.techInProduc.technologyInfos, r.uID, r.ID));
				Send(s, PacketID.PACKET_TECHNOLOGY_BUILD_OP_FINISH_REP, new BuildOperateCompleteRep { isSuccess = true, buildInfo = b, producID = Research(s) });
			});
			On<BuildSpeedUpReq>(PacketID.PACKET_TECHNOLOGY_BUILD_SPEED_UP_REQ, (s, r) =>
			{
				BuildInfo b = Finish(Find(s.Info.techInProduc.technologyInfos, r.uID, 0));
				Send(s, PacketID.PACKET_TECHNOLOGY_BUILD_SPEED_UP_REP, new BuildSpeedUpRep { isSuccess = true, buildInfo = b, producID = Research(s) });
			});
			On<BuildCancelReq>(PacketID.PACKET_TECHNOLOGY_BUILD_CANCEL_REQ, (s, r) =>
			{
				BuildInfo b = Idle(Find(s.Info.techInProduc.technologyInfos, r.uID, 0));
				Send(s, PacketID.PACKET_TECHNOLOGY_BUILD_CANCEL_REP, new BuildCancelRep { isSuccess = true, buildInfo = b, producID = Research(s) });
			});

			On<ItemBuildReq>(PacketID.PACKET_ITEM_BUILD_REQ, (s, r) =>
			{
				Made(r.count);
				ItemInfo item = new ItemInfo { ID = r.ID, uID = NewUid(), count = r.count, isOperate = true, leftTime = WorkSeconds,
					totalTime = WorkSeconds, energy = new Energy() };
				s.Info.itemInProduc.itemsInProduction.Add(item);
				Send(s, PacketID.PACKET_ITEM_BUILD_REP, new ItemBuildRep { isSuccess = true, itemInfo = item, producID = ItemActive(s) });
			}, r => PacketID.PACKET_ITEM_BUILD_REP);
			On<ItemBuildFinishReq>(PacketID.PACKET_ITEM_BUILD_FINISH_REQ, (s, r) =>
				Send(s, PacketID.PACKET_ITEM_BUILD_FINISH_REP, ItemDone(s, r.uID, true)), r => PacketID.PACKET_ITEM_BUILD_FINISH_REP);
			On<ItemBuildFinishReq>(PacketID.PACKET_ITEM_BUILD_SPEED_UP_REQ, (s, r) =>
				Send(s, PacketID.PACKET_ITEM_BUILD_SPEED_UP_REP, ItemDone(s, r.uID, true)), r => PacketID.PACKET_ITEM_BUILD_SPEED_UP_REP);
			On<ItemBuildFinishReq>(PacketID.PACKET_ITEM_BUILD_CANCEL_REQ, (s, r) =>
				Send(s, PacketID.PACKET_ITEM_BUILD_CANCEL_REP, ItemDone(s, r.uID, false)), r => PacketID.PACKET_ITEM_BUILD_CANCEL_REP);

			On<MotherShipReq>(PacketID.PACKET_MOTHERSHIP_BUILD_REQ, (s, r) =>
			{
				Needs(s, MotherShipDockID, Row("MotherShip", r.ID)["Level"]);
				MotherShipInfo m = s.Info.motherShipInfos.Find(x => x.ID == r.ID && x.status == MotherShipStatus.All);
				if (m == null) s.Info.motherShipInfos.Add(m = new MotherShipInfo { ID = r.ID, uID = NewUid(), energy = new Energy() });
				m.status = MotherShipStatus.Prodution;
				m.leftTime = m.totalTime = WorkSeconds;
				s.account.motherShipEnds[m.uID] = Now() + WorkSeconds;
				Send(s, PacketID.PACKET_MOTHERSHIP_BUILD_REP, new MotherShipRep { isSuccess = true, motherShipInfo = m });
			}, r => PacketID.PACKET_MOTHERSHIP_BUILD_REP);
			On<MotherShipReq>(PacketID.PACKET_MOTHERSHIP_BUILD_FINISH_REQ, (s, r) =>
				Send(s, PacketID.PACKET_MOTHERSHIP_BUILD_FINISH_REP, MotherShip(s, r, MotherShipStatus.Have)), r => PacketID.PACKET_MOTHERSHIP_BUILD_FINISH_REP);
			On<MotherShipReq>(PacketID.PACKET_MOTHERSHIP_BUILD_SPEED_UP_REQ, (s, r) =>
				Send(s, PacketID.PACKET_MOTHERSHIP_BUILD_SPEED_UP_REP, MotherShip(s, r, MotherShipStatus.Have)), r => PacketID.PACKET_MOTHERSHIP_BUILD_SPEED_UP_REP);
			On<MotherShipReq>(PacketID.PACKET_MOTHERSHIP_BUILD_CANCEL_REQ, (s, r) =>
				Send(s, PacketID.PACKET_MOTHERSHIP_BUILD_CANCEL_REP, MotherShip(s, r, MotherShipStatus.All)), r => PacketID.PACKET_MOTHERSHIP_BUILD_CANCEL_REP);
			On<MotherShipEquipSkillReq>(PacketID.PACKET_MOTHERSHIP_EQUIP_UPDATE_REQ, (s, r) =>
				Send(s, PacketID.PACKET_MOTHERSHIP_EQUIP_UPDATE_REP, Equip(s, r, +1)));
			On<MotherShipEquipSkillReq>(PacketID.PACKET_MOTHERSHIP_EQUIP_RESET_REQ, (s, r) =>
				Send(s, PacketID.PACKET_MOTHERSHIP_EQUIP_RESET_REP, Equip(s, r, 0)));
			On<MotherShipEquipSkillReq>(PacketID.PACKET_MOTHERSHIP_SKILL_UPDATE_REQ, (s, r) =>
			{
				MotherShipInfo m = Mother(s, r.motherShipuID);
				MotherShipSkillInfo skill = m.skill.Find(x => x.ID == r.ID);
				if (skill == null) m.skill.Add(skill = new MotherShipSkillInfo { ID = r.ID });
				skill.isUnlocked = true;
				Send(s, PacketID.PACKET_MOTHERSHIP_SKILL_UPDATE_REP, new MotherShipEquipSkillRep { isSuccess = true, motherShipSkillInfo = skill });
			});
		}

		/// <summary>The Tech Center and the Mothership Dock (the client's TechConfig.techCenterID and the dock's building).</summary>
		const int TechCenterID = 2, MotherShipDockID = 12;

		/// <summary>Refuses what a design table's level column puts above the role's level of that city building.</summary>
		void Needs(Session s, int building, string level)
		{
			if (int.Parse(level) > City(s, 0, building).level) throw new InvalidOperationException("building " + building + " is below Lv." + level);
		}

		/// <summary>Refuses a job that makes nothing.</summary>
		static void Made(int count)
		{
			if (count < 1) throw new InvalidOperationException("a count of " + count);
		}

		/// <summary>The reply to a warship job's finish follows the yard: 11 TWO_BUILD_FINISH_REP, 5 UPDATE_BUILD_FINISH_REP, else FINISH_REP.</summary>
		static PacketID FinishReply(int buildID)
		{
			return buildID == 11 ? PacketID.PACKET_WARSHIP_TWO_BUILD_FINISH_REP
				: buildID == 5 ? PacketID.PACKET_WARSHIP_UPDATE_BUILD_FINISH_REP : PacketID.PACKET_WARSHIP_BUILD_FINISH_REP;
		}

		/// <summary>The warship queue of a yard: 11 the second factory, 5 the upgrade factory, else the first.</summary>
		static InProdutionWarship Line(Session s, int buildID)
		{
			return buildID == 11 ? s.Info.warshipInProduc2 : buildID == 5 ? s.Info.warshipInUpdate : s.Info.warshipInProduc;
		}

		WarShipBuildRep Queue(InProdutionWarship line, int id, int count)
		{
			WarShipInfo w = new WarShipInfo { ID = id, uID = NewUid(), count = count, leftTime = WorkSeconds, totalTime = WorkSeconds, energy = new Energy() };
			line.warShipsInProduction.Add(w);
			return new WarShipBuildRep { isSuccess = true, ID = w.ID, uID = w.uID, count = w.count, leftTime = w.leftTime,
				totalTime = w.totalTime, producID = Active(line) };
		}

		static WarShipInfo Take(InProdutionWarship line, long uID)
		{
			WarShipInfo w = line.warShipsInProduction.Find(x => x.uID == uID);
			if (w == null) throw new KeyNotFoundException("no warship job " + uID);
			line.warShipsInProduction.Remove(w);
			return w;
		}

		/// <summary>
		/// The job at the head of the queue is the one running; its uID is the queue's producID. A job
		/// that comes to the head starts its time then (the end time is stored).
		/// </summary>
		long Active(InProdutionWarship line)
		{
			WarShipInfo head = line.warShipsInProduction.Count > 0 ? line.warShipsInProduction[0] : null;
			if (head != null && head.uID != line.producID)
			{
				head.startUpgradeTimestamp = Now();
				head.endUpgradeTimestamp = Now() + head.leftTime;
			}
			return line.producID = head != null ? head.uID : 0;
		}

		/// <summary>Adds count ships of that ID to a list (negative: takes them away).</summary>
		void Ships(List<WarShipInfo> list, int id, int count)
		{
			WarShipInfo have = list.Find(x => x.ID == id);
			if (have == null) list.Add(have = new WarShipInfo { ID = id, uID = NewUid(), energy = new Energy() });
			have.count = System.Math.Max(0, have.count + count);
		}

		static long Research(Session s)
		{
			BuildInfo running = s.Info.techInProduc.technologyInfos.Find(x => x.isOperate);
			return s.Info.techInProduc.producID = running != null ? running.ID : 0;
		}

		long ItemActive(Session s)
		{
			List<ItemInfo> jobs = s.Info.itemInProduc.itemsInProduction;
			ItemInfo head = jobs.Count > 0 ? jobs[0] : null;
			if (head != null && head.uID != s.Info.itemInProduc.producID)
			{
				head.startUpgradeTimestamp = Now();
				head.endUpgradeTimestamp = Now() + head.leftTime;
			}
			return s.Info.itemInProduc.producID = head != null ? head.uID : 0;
		}

		/// <summary>
		/// Ends an item job; done: its items go into the backpack. The reply names the job (uID) with
		/// the backpack's count after it, which the client puts in its backpack as it is.
		/// </summary>
		ItemBuildFinishRep ItemDone(Session s, long uID, bool done)
		{
			ItemInfo job = s.Info.itemInProduc.itemsInProduction.Find(x => x.uID == uID);
			if (job == null) throw new KeyNotFoundException("no item job " + uID);
			s.Info.itemInProduc.itemsInProduction.Remove(job);
			ItemInfo have = Items(s, job.ID, done ? job.count : 0);
			return new ItemBuildFinishRep { isSuccess = true, producID = ItemActive(s),
				itemInfo = new ItemInfo { ID = job.ID, uID = job.uID, count = have.count, price = have.price, energy = new Energy() } };
		}

		MotherShipInfo Mother(Session s, long uID)
		{
			MotherShipInfo m = s.Info.motherShipInfos.Find(x => x.uID == uID);
			if (m == null) throw new KeyNotFoundException("no mothership " + uID);
			return m;
		}

		/// <summary>Ends a mothership's build (finished: Have; cancelled: All); one not being built has no build to end.</summary>
		MotherShipRep MotherShip(Session s, MotherShipReq r, MotherShipStatus status)
		{
			MotherShipInfo m = r.uID != 0 ? Mother(s, r.uID) : s.Info.motherShipInfos.Find(x => x.ID == r.ID && x.status == MotherShipStatus.Prodution);
			if (m == null || m.status != MotherShipStatus.Prodution) throw new KeyNotFoundException("no mothership job " + r.ID);
			m.status = status;
			m.leftTime = 0;
			s.account.motherShipEnds.Remove(m.uID);
			return new MotherShipRep { isSuccess = true, motherShipInfo = m };
		}

		/// <summary>Equipment one level up (+1) or back to level 0 (0).</summary>
		MotherShipEquipSkillRep Equip(Session s, MotherShipEquipSkillReq r, int step)
		{
			MotherShipEquipInfo e = Mother(s, r.motherShipuID).equip.Find(x => x.uID == r.uID);
			if (e == null) throw new KeyNotFoundException("no equipment " + r.uID);
			e.level = step == 0 ? 0 : e.level + step;
			return new MotherShipEquipSkillRep { isSuccess = true, motherShipEquipInfo = e };
		}
	}
}
