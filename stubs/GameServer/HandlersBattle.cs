// The game server stand-in (stubs/GameServer): answers to the formation and the campaign battle.
// The battle is no battle: a few rounds in which the sent formation shoots the stage's ships
// (FightLevel table MON1..7/Num1..7, or a copy of the formation when the table is absent) away;
// a mothership fires its skill (MotherShip table, column skill).
using System.Collections.Generic;
using pb;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Rounds in a battle report.</summary>
		public int BattleRounds = 3;

		void AddBattleHandlers()
		{
			On<BattleCardReq>(PacketID.PACKET_SET_FORMATION_REQ, (s, r) =>
			{
				s.Info.formationInfo.Clear();
				s.Info.formationInfo.AddRange(r.formationInfos);
				Send(s, PacketID.PACKET_SET_FORMATION_REP, Ok());
			});
			On<BattleCardReq>(PacketID.PACKET_BATTLE_CARD_REQ, (s, r) =>
			{
				BattleCardRep rep = new BattleCardRep { isSucceed = true, ID = r.ID, battleContent = Battle(s, r),
					battleReward = new BattleReward { starLevel = 3, energy = new Energy(), time = UnixTime() } };
				Card card = s.Info.cards.Find(c => c.ID == r.ID);
				if (card == null) s.Info.cards.Add(card = new Card { ID = r.ID });
				card.Score = 3;
				Send(s, PacketID.PACKET_BATTLE_CARD_REP, rep);
				Sync(s, "cards");
			});
		}

		/// <summary>The stage's ships (FightLevel MON1..7/Num1..7), or a copy of the formation when the table is absent.</summary>
		static List<FormationInfo> Stage(BattleCardReq r)
		{
			List<FormationInfo> ships = new List<FormationInfo>();
			Dictionary<string, string> stage = ConfigRows("FightLevel").Find(row => row.ContainsKey("ID") && row["ID"] == r.ID.ToString());
			for (int i = 1; i <= 7 && stage != null; i++)
			{
				int ship, count;
				if (stage.ContainsKey("MON" + i) && int.TryParse(stage["MON" + i], out ship) && ship > 0
					&& stage.ContainsKey("Num" + i) && int.TryParse(stage["Num" + i], out count))
					ships.Add(new FormationInfo { loc = i, shipID = ship, shipCount = count });
			}
			return stage == null ? r.formationInfos : ships;
		}

		BattleContent Battle(Session s, BattleCardReq r)
		{
			return Battle(s, r.formationInfos, BattleContentPlayerType.Monster, "Stage " + r.ID, Stage(r));
		}

		/// <summary>The sent formation (team 1, the winner) against the other side's ships (team 2).</summary>
		BattleContent Battle(Session s, List<FormationInfo> sent, BattleContentPlayerType otherType, string otherName, List<FormationInfo> other)
		{
			BattleContent battle = new BattleContent();
			battle.teams.Add(new BattleContentTeam { ID = 1, playerType = BattleContentPlayerType.Player, playerID = s.Info.PlayerID,
				name = s.Info.RoleName, isWin = true, isMale = s.Info.isMale });
			battle.teams.Add(new BattleContentTeam { ID = 2, playerType = otherType, name = otherName });
			List<BattleContentActor> ours = new List<BattleContentActor>(), theirs = new List<BattleContentActor>();
			foreach (FormationInfo f in sent)
				ours.Add(Actor(battle, 1, f.loc, f.shipID, f.shipCount));
			foreach (FormationInfo f in other)
				theirs.Add(Actor(battle, 2, f.loc, f.shipID, f.shipCount));

			Dictionary<string, string> mother = null;
			foreach (BattleContentActor a in ours)
				if (a.motherShipSid > 0) mother = ConfigRows("MotherShip").Find(row => row.ContainsKey("ID") && row["ID"] == a.motherShipSid.ToString());
			int skill = 0;
			if (mother != null && mother.ContainsKey("skill")) int.TryParse(mother["skill"], out skill);

			Dictionary<int, int> left = new Dictionary<int, int>();
			foreach (BattleContentActor a in theirs) left[a.ID] = a.shipCount;
			for (int round = 1; round <= BattleRounds; round++)
			{
				battle.actions.Add(new BattleContentAction { index = battle.actions.Count, type = BattleContentActionType.Round, value = round });
				for (int i = 0; i < ours.Count && theirs.Count > 0; i++)
				{
					// A ship with none left is not shot at again.
					BattleContentActor target = theirs[i % theirs.Count];
					if (left[target.ID] == 0) continue;
					int lost = round == BattleRounds ? left[target.ID] : System.Math.Min(left[target.ID], target.shipCount / BattleRounds);
					left[target.ID] -= lost;
					BattleContentAction shot = new BattleContentAction { index = battle.actions.Count, type = BattleContentActionType.Attack,
						actorID = ours[i].ID, skillSid = ours[i].motherShipSid > 0 ? skill : 0 };
					shot.targetIDs.Add(target.ID);
					shot.hits.Add(new BattleContentHit { type = BattleContentHitType.Hit, targetID = target.ID, hurt = 100 * lost, shipCount = left[target.ID] });
					battle.actions.Add(shot);
				}
			}
			return battle;
		}

		/// <summary>The warships (by ship ID) that a team lost: each actor's ships less what the last hit on it left.</summary>
		static Dictionary<int, int> Losses(BattleContent battle, int team)
		{
			Dictionary<int, int> lost = new Dictionary<int, int>();
			foreach (BattleContentActor a in battle.actors)
			{
				if (a.teamID != team || a.shipSid == 0) continue;
				int left = a.shipCount;
				foreach (BattleContentAction action in battle.actions)
					foreach (BattleContentHit hit in action.hits)
						if (hit.targetID == a.ID) left = hit.shipCount;
				if (left < a.shipCount) lost[a.shipSid] = (lost.ContainsKey(a.shipSid) ? lost[a.shipSid] : 0) + a.shipCount - left;
			}
			return lost;
		}

		static BattleContentActor Actor(BattleContent battle, int team, int loc, int ship, int count)
		{
			BattleContentActor a = new BattleContentActor { ID = battle.actors.Count + 1, teamID = team, LocationIndex = loc, shipCount = count };
			if (loc == 7) a.motherShipSid = ship;
			else a.shipSid = ship;
			battle.actors.Add(a);
			return a;
		}
	}
}
