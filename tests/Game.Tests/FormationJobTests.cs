/*
 * Drives the whole program through Play against an in-process game server, clicking scene paths
 * and reading labels the way a player would, one job per test. Each test makes a fresh Play, and
 * where a second player is needed an Other client on the same server, and disposes both at the
 * end. The static helpers chain from the main city: ToStage, ToDefence and ToTeamTab open the
 * formation window, SendFleet needs the neighbour's base on the map, and Replay opens a report
 * mail. Several steps change PlayerData directly before the UI reads it, such as marking a
 * mothership built.
 */
using System.Collections.Generic;
using pb;
using UnityEngine;
using Xunit;

/// <summary>
/// Formation, fleets and battle (jobs E1-E8, and E9 reached from a stage) from the start: the program
/// against the server stand-in, driven as a player drives it.
/// </summary>
public class FormationJobTests
{
	/// <summary>
	/// Path prefix of the deploy page; its numbered children are the slots, 1 to 6 for warships and
	/// 7 for the mothership in these tests.
	/// </summary>
	const string Deploy = "Formation(Clone)/PageDeploy/";

	/// <summary>
	/// There is no null check, so the path must resolve to an object with a UILabel.
	/// </summary>
	static string Label(string path) { return Host.Resolve(path).GetComponent<UILabel>().text; }

	/// <summary>Main city → campaign map → chapter 1 → the given stage slot.</summary>
	static void ToStage(Play play, int slot)
	{
		play.ToMainCity("Nova");
		play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonCard");
		Assert.True(play.Until(() => play.Shows("MapPanel(Clone)/Chapter/1/Button")));
		play.Click("MapPanel(Clone)/Chapter/1/Button");
		// The extra frames let the opened panel finish before its children are clicked; Until only
		// waits for the first sign of it.
		play.Frames(2);
		// Slot is the child index in the chapter grid: 0 is the first stage, the only one open to
		// a new role.
		play.Click("CardNode(Clone)/Grid/" + slot);
		Assert.True(play.Until(() => play.Shows(Deploy + "ButtonFire")));
		play.Frames(2);
	}

	/// <summary>Another player's base on the map, 4 destroyers in its defence: a role made by a plain client of the stand-in.</summary>
	static Other Neighbour(Play play)
	{
		// The client is returned, not disposed; callers put it in a using block after Play, so it
		// closes before the server stops.
		Other bob = new Other(play.server, "Bob");
		BattleCardReq defence = new BattleCardReq();
		// One slot of 4 ships of kind 2; E10 finds this 4 on the right-hand bar when the battle
		// against this base is replayed.
		defence.formationInfos.Add(new FormationInfo { loc = 1, shipID = 2, shipCount = 4 });
		bob.Send(PacketID.PACKET_SET_FORMATION_REQ, defence);
		return bob;
	}

	[Fact]
	public void E1_MapChapterAndStageOpenTheStageFormation_LockedStageStaysShut()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonCard");
			Assert.True(play.Until(() => play.Shows("MapPanel(Clone)/Chapter/1/Button")));
			// A new role has won nothing: 0 of the chapter's 45 stars.
			Assert.Equal("0/45", Label("MapPanel(Clone)/Chapter/1/info/LabelStars"));
			Assert.True(play.Shows("MapPanel(Clone)/Chapter/2/Lock"));
			play.Click("MapPanel(Clone)/Chapter/1/Button");
			play.Frames(2);
			Assert.Equal("Chapter 1: The Outer Belt", Label("CardNode(Clone)/LabelName"));
			Assert.True(play.Shows("CardNode(Clone)/Grid/1/Lock"));
			play.Click("CardNode(Clone)/Grid/1");   // still locked: nothing opens
			play.Frames(5);
			// Five frames give a wrongly opened formation time to appear; the chapter panel must
			// still show.
			Assert.True(play.Shows("CardNode(Clone)"));
			Assert.False(play.Shows("CardNode(Clone)/Grid/0/Lock"));
			play.Click("CardNode(Clone)/Grid/0");
			Assert.True(play.Until(() => play.Shows(Deploy + "ButtonFire")));
			play.Frames(2);
			Assert.Equal("Pirates raid the outer belt. Drive them off.", Label(Deploy + "Label"));
			// Host.exceptions collects exceptions raised while frames ran, and every test ends by
			// requiring it to be empty.
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void E2_LevelBuffTipShowsTheBuffsLevels()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonCard");
			Assert.True(play.Until(() => play.Shows("MapPanel(Clone)/AnchorRB/buf1")));
			play.Frames(2);
			play.Click("MapPanel(Clone)/AnchorRB/buf1");
			Assert.Equal("Hull Bonus LV:0", Label("MapPanel(Clone)/AnchorRB/bufTips/bufname"));
			Assert.Equal("Hull BonusLv.2 hull +10%", Label("MapPanel(Clone)/AnchorRB/bufTips/level2"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void E3_ShipsAndMothershipDeployed_AutoMaxFillsTheSlots()
	{
		using (Play play = new Play())
		{
			ToStage(play, 0);
			// Marked built in player data without a server round trip, before slot 7 is clicked.
			PlayerData.playerInfo.motherShipInfos[0].status = MotherShipStatus.Have;   // one mothership built
			play.Click(Deploy + "1/bg");
			// With 10 frigates owned, one slot takes at most 10; one ButtonMinus lowers the choice
			// to 9.
			Assert.Equal("10", Label("ChooseShip(Clone)/LabelMaxCount"));
			play.Click("ChooseShip(Clone)/ButtonMinus");
			play.Click("ChooseShip(Clone)/ButtonOK");
			play.Frames(2);
			Assert.Equal("Frigate", Label(Deploy + "1/LabelName"));
			Assert.Equal("×9", Label(Deploy + "1/Label"));
			play.Click(Deploy + "7/bg");
			play.Click("ChooseMotherShip(Clone)/ButtonOK");
			play.Frames(2);
			Assert.Equal("Vanguard", Label(Deploy + "7/LabelName"));
			play.Click(Deploy + "1/Button");   // cleared
			Assert.Equal("", Label(Deploy + "1/LabelName"));
			// After the clear only the mothership slot is left in the current formation.
			Assert.Single(FormationDeployManager.GetNowIndes());

			// ButtonMax keeps the mothership already in slot 7 and fills warship slots from the
			// ships left: three filled slots plus the mothership make the 4 indices, and slot 4
			// stays empty.
			play.Click(Deploy + "ButtonMax");
			Assert.Equal("×10", Label(Deploy + "3/Label"));
			Assert.Equal("Heavy Frigate", Label(Deploy + "3/LabelName"));
			Assert.Equal("", Label(Deploy + "4/LabelName"));
			Assert.Equal("Vanguard", Label(Deploy + "7/LabelName"));
			Assert.Equal(4, FormationDeployManager.GetNowIndes().Count);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void E3_ShipCountsStopAtTheTroopLimit()
	{
		using (Play play = new Play())
		{
			ToStage(play, 0);
			PlayerData.playerInfo.leadTroops = 4;   // each slot leads at most 4 of the 10 of each kind
			play.Click(Deploy + "2/bg");
			// The choose window caps the count at the troop limit: the max reads 4, and ButtonPlus
			// at 4 leaves it at 4.
			Assert.Equal("4", Label("ChooseShip(Clone)/LabelMaxCount"));
			play.Click("ChooseShip(Clone)/ButtonPlus");
			Assert.Equal("4", Label("ChooseShip(Clone)/NumScrollBar/LabelCount"));
			play.Click("ChooseShip(Clone)/ButtonClose");
			// At a limit of 4 every warship slot is filled to 4, and slot 4, empty at the limit of
			// 10 above, now holds frigates.
			play.Click(Deploy + "ButtonMax");
			for (int slot = 1; slot <= 6; slot++) Assert.Equal("×4", Label(Deploy + slot + "/Label"));
			Assert.Equal("Frigate", Label(Deploy + "4/LabelName"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void E6_StageEnemyFormationPreviewed()
	{
		using (Play play = new Play())
		{
			ToStage(play, 0);
			// ButtonInfo opens the stage's enemy page, PageGen; closing it leads back to the
			// deploy page.
			play.Click(Deploy + "ButtonInfo");
			Assert.True(play.Shows("Formation(Clone)/PageGen"));
			Assert.Equal("Frigate", Label("Formation(Clone)/PageGen/1/LabelName"));
			Assert.Equal("×5", Label("Formation(Clone)/PageGen/1/Label"));
			Assert.False(play.Shows("Formation(Clone)/PageGen/2/Sprite"));
			play.Click("Formation(Clone)/PageGen/ButtonClose");
			Assert.True(play.Shows(Deploy + "ButtonFire"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>E5 and E9: an empty formation is refused; the stage is fought and its battle watched to the win window.</summary>
	[Fact]
	public void E5_E9_StageFoughtAndWatchedToTheWinWindow_EmptyFormationRefused()
	{
		using (Play play = new Play())
		{
			ToStage(play, 0);
			// Tree with no path searches the whole scene, so the refusal text is found wherever
			// its tip is placed.
			play.Click(Deploy + "ButtonFire");
			play.Frames(5);
			Assert.Contains("Deploy at least one warship besides the mothership.", play.Tree());
			Assert.True(play.Shows(Deploy + "ButtonFire"));

			// The mothership is marked built before ButtonMax so the max formation includes it.
			PlayerData.playerInfo.motherShipInfos[0].status = MotherShipStatus.Have;
			play.Click(Deploy + "ButtonMax");
			play.Click(Deploy + "ButtonFire");
			Assert.True(play.Until(() => play.Shows("BattleWordPanel(Clone)")));
			string hud = play.Tree("BattleWordPanel(Clone)");
			Assert.Contains("label=\"10\"", hud);   // our bars
			Assert.Contains("label=\"5\"", hud);    // the stage's frigates
			// The labels pop up and go at once (the tween stand-in takes no time); their text stays.
			string left = "BattleWordPanel(Clone)/Anchor/Left/ChipBar7/", right = "BattleWordPanel(Clone)/Anchor/Right/ChipBar1/";
			Assert.True(play.Until(() => Host.Resolve(left + "SkillNameLabel(Clone)") != null));
			Assert.Equal("Missile Salvo", Label(left + "SkillNameLabel(Clone)/Label"));
			Assert.Equal("100", Label(right + "HudLabel(Clone)/Label"));   // 100 a ship lost
			Assert.True(play.Until(() => play.Shows("FightWinPanel(Clone)/ButtonOK")));
			Assert.DoesNotContain("ShipBarViewer", play.Tree("BattleWordPanel(Clone)/Anchor/Right"));
			play.Click("FightWinPanel(Clone)/ButtonOK");
			Assert.True(play.Until(() => play.Shows("CardNode(Clone)/Grid/1")));
			play.Frames(2);
			// Winning the first stage with 3 stars raises the chapter count from 0/45 to 3/45.
			Assert.Equal("3/45", Label("CardNode(Clone)/LabelStarCount"));
			Assert.False(play.Shows("CardNode(Clone)/Grid/1/Lock"));   // the next stage opens
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>A fleet sent at the neighbour's base (world map → target card → formation) is out on the map.</summary>
	static void SendFleet(Play play)
	{
		// Touching building 17 and then the panel background leads to the world map, whose /Places
		// children are the bases.
		play.Hit("/Builds/17/model");
		play.Click("MainCityDragPanel(Clone)/bg");
		// Two places are expected, Nova's base and the neighbour's, so Neighbour must have been
		// called first.
		Assert.True(play.Until(() => Host.Resolve("/Places") != null && Host.Resolve("/Places").transform.childCount == 2));
		Point home = PlayerData.playerInfo.currentPoint;
		foreach (Transform t in Host.Resolve("/Places").transform)
			if (t.name != home.x + "_" + home.y) play.Hit("/Places/" + t.name);
		play.Click("MainCityDragPanel(Clone)/bg");
		play.Click("WorldMapTargetInfoPanel(Clone)/baseInfo/other/BtnFire");
		Assert.True(play.Until(() => play.Shows(Deploy + "ButtonMax")));
		play.Frames(2);
		play.Click(Deploy + "ButtonMax");
		play.Click(Deploy + "ButtonFire");
		// The helper returns once the fleet is listed; in E7 it is still marching, while E10 sets
		// WorkSeconds to 1 first so it arrives.
		Assert.True(play.Until(() => PlayerData.playerInfo.warshipTeamInfos.Count == 1));
	}

	static void ToTeamTab(Play play)
	{
		// Opens the formation window from UsingTips, not the main bar button ToDefence uses, then
		// switches to the team tab.
		play.Click("MainUIPanel(Clone)/AnchorTL/UsingTips/panel/BtnFormation");
		Assert.True(play.Until(() => play.Shows("Formation(Clone)/TabBar/togTeam")));
		play.Frames(2);
		play.Click("Formation(Clone)/TabBar/togTeam");
	}

	/// <summary>
	/// E7: the fleet's march shows on the team tab; sped up, it finds the base moved away and gathers
	/// there; recalled, it comes home.
	/// </summary>
	[Fact]
	public void E7_FleetSpedUpGathersAndIsRecalledHome()
	{
		using (Play play = new Play())
		using (Other bob = Neighbour(play))
		{
			play.ToMainCity("Nova");
			SendFleet(play);
			// The max formation sent out every ship of the first kind, so the home count is 0
			// until the fleet returns.
			Assert.Equal(0, PlayerData.playerInfo.warShipsIsHave[0].count);
			// Closing the formation window leads back to the world map the fleet was sent from;
			// BtnHome returns to the main city.
			play.Click("Formation(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("WorldMap(Clone)/AnchorBL/BtnHome")));
			play.Click("WorldMap(Clone)/AnchorBL/BtnHome");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)/AnchorTL/UsingTips/panel/BtnFormation")));
			play.Frames(5);
			ToTeamTab(play);
			// Team tab rows are named by the fleet's uID, so one path follows the fleet through
			// each leg.
			string row = "Formation(Clone)/PageTeam/Container/Grid/" + PlayerData.playerInfo.warshipTeamInfos[0].uID;
			Assert.True(play.Until(() => play.Shows(row) && Label(row + "/time").StartsWith("Marching")));
			Assert.Equal("Nova", Label(row + "/name"));

			// Bob moves his base to (300, 300) before the speed-up, so the fleet reaches an empty
			// spot and gathers there instead of fighting.
			bob.Send(PacketID.PACKET_WORLD_MAP_CHANGE_HOME_REQ, new PlaceRefreshReq { point = new Point { x = 300, y = 300 } });
			play.Click(row);
			play.Click("Formation(Clone)/PageTeam/BtnSpeedUp");
			Assert.True(play.Until(() => PlayerData.playerInfo.warshipTeamInfos[0].status == WarshipTeamStatus.GATHER));
			Assert.True(play.Until(() => Host.Resolve(row) == null));   // the leg's row goes when it ends
			play.Click("Formation(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)/AnchorTL/UsingTips/panel/BtnFormation")));
			play.Frames(5);
			ToTeamTab(play);
			Assert.True(play.Until(() => play.Shows(row) && Label(row + "/time").StartsWith("Gathering")));

			play.server.WorkSeconds = 1;   // the way home is short
			play.Click(row);
			play.Click("Formation(Clone)/PageTeam/BtnReturn");
			Assert.True(play.Until(() => Label(row + "/time").StartsWith("Returning")));
			Assert.True(play.Until(() => PlayerData.playerInfo.warshipTeamInfos.Count == 0));   // home
			Assert.Equal(10, PlayerData.playerInfo.warShipsIsHave[0].count);
			Assert.Empty(Host.exceptions);
		}
	}

	static void ToDefence(Play play)
	{
		// This route shows the deploy page with BtnDefend, which saves the base's defence rather
		// than firing.
		play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonFormation");
		Assert.True(play.Until(() => play.Shows(Deploy + "BtnDefend")));
		play.Frames(2);
	}

	/// <summary>E4: the defensive formation is saved and shown again; a mothership alone is refused.</summary>
	[Fact]
	public void E4_DefensiveFormationSavedAndShownAgain_MothershipAloneRefused()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			PlayerData.playerInfo.motherShipInfos[0].status = MotherShipStatus.Have;
			ToDefence(play);
			play.Click(Deploy + "7/bg");
			play.Click("ChooseMotherShip(Clone)/ButtonOK");
			play.Click(Deploy + "BtnDefend");
			play.Frames(5);
			Assert.Contains("Deploy at least one warship besides the mothership.", play.Tree());
			// The refusal happens before anything is saved: player data still holds no defensive
			// formation.
			Assert.Empty(PlayerData.playerInfo.formationInfo);

			play.Click(Deploy + "ButtonMax");
			play.Click(Deploy + "BtnDefend");
			Assert.True(play.Until(() => play.Tree().Contains("Formation saved.")));
			Assert.Equal(4, PlayerData.playerInfo.formationInfo.Count);
			play.Click("Formation(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonFormation")));
			play.Frames(5);
			ToDefence(play);
			// Reopening reads the saved formation back into the slots.
			Assert.Equal("Destroyer", Label(Deploy + "2/LabelName"));
			Assert.Equal("Vanguard", Label(Deploy + "7/LabelName"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// E8: the defence that another player's fleet shot away waits in the repair list (the record
	/// brings it at the next login); its ships are repaired one kind, then all.
	/// </summary>
	[Fact]
	public void E8_DamagedShipsRepairedOneThenAll()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			ToDefence(play);
			play.Click(Deploy + "ButtonMax");
			play.Click(Deploy + "BtnDefend");
			Assert.True(play.Until(() => play.Tree().Contains("Formation saved.")));
			// Bob's two kinds of warships reach Nova's base: the battle takes Nova's first two defending kinds.
			PlaceAttackReq attack = new PlaceAttackReq { point = PlayerData.playerInfo.currentPoint };
			// Bob's first two owned kinds, 5 of each, in slots 1 and 2.
			for (int i = 0; i < 2; i++)
				attack.formationInfos.Add(new FormationInfo { loc = i + 1, shipID = bob.info.warShipsIsHave[i].ID, shipCount = 5 });
			bob.Send(PacketID.PACKET_WORLDMAP_ATTACK_REQ, attack);
			// The attack reply carries the new fleet's uID; a finish request with it ends the
			// march at once, and that reply's mailInfo is the battle report.
			long fleet = bob.Receive<WTSpeedUpOrInwardRep>(PacketID.PACKET_WORLDMAP_ATTACK_REP).warshipTeamInfo.uID;
			bob.Send(PacketID.PACKET_WT_FINISH_REQ, new WTSpeedUpOrInwardReq { uID = fleet });
			Assert.NotNull(bob.Receive<WTSpeedUpOrInwardRep>(PacketID.PACKET_WT_FINISH_REP).mailInfo);
			play.Relogin();
			// repairs is the live list in player data; the waits below rely on entries being
			// removed from this same list.
			List<WarshipRepairInfo> repairs = PlayerData.playerInfo.warshipRepairInfo;
			Assert.Equal(2, repairs.Count);
			WarshipRepairInfo first = repairs[0], second = repairs[1];
			// These are the player's own ship entries, so their counts are read again after each
			// repair to see the repaired ships added.
			WarShipInfo firstHad = PlayerData.playerInfo.warShipsIsHave.Find(w => w.ID == first.ID);
			WarShipInfo secondHad = PlayerData.playerInfo.warShipsIsHave.Find(w => w.ID == second.ID);
			int had = firstHad.count;
			ToDefence(play);
			play.Click("Formation(Clone)/TabBar/togRepair");
			string grid = "Formation(Clone)/PageRepair/Container/Grid/";
			// Repair rows are named by the repair entry's uID; the name label is the ship name, "
			// ×" and the count.
			Assert.Equal(OwnShipConfig.GetNameByID(first.ID) + " ×" + first.count, Label(grid + first.uID + "/name"));
			Assert.Equal(Func.GetFormatNum(second.gold), Label(grid + second.uID + "/goldNum"));
			// btnGold repairs only this row's kind; btnDiamondAll below repairs every row left.
			play.Click(grid + first.uID + "/btnGold");
			Assert.True(play.Until(() => Host.Resolve(grid + first.uID) == null));
			Assert.Equal(had + first.count, firstHad.count);
			had = secondHad.count;
			play.Click("Formation(Clone)/PageRepair/btnDiamondAll");
			Assert.True(play.Until(() => repairs.Count == 0));
			Assert.Equal(had + second.count, secondHad.count);
			Assert.True(play.Until(() => Host.Resolve(grid + second.uID) == null));
			// With nothing left to repair, the repair tab's marker sprite is fully transparent.
			Assert.Equal(0f, Host.Resolve("Formation(Clone)/TabBar/togRepair/Sprite").GetComponent<UISprite>().alpha);
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>The report mail opened from the city and its battle replayed.</summary>
	static void Replay(Play play, long uid)
	{
		play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonMail");
		Assert.True(play.Until(() => play.Shows("PageReport/Container/Grid/" + uid)));
		play.Click("PageReport/Container/Grid/" + uid);
		play.Click("Reportmessage/Button/BtnReplay");
		Assert.True(play.Until(() => play.Shows("BattleWordPanel(Clone)")));
	}

	/// <summary>E10: the fleet reaches the base; its report mail is opened and the battle replayed to the win window.
	/// The one attacked replays the battle that his side lost: the lose window.</summary>
	[Fact]
	public void E10_BattleReplayedFromTheFleetsReport()
	{
		using (Play play = new Play())
		using (Other bob = Neighbour(play))
		{
			play.ToMainCity("Nova");
			// Set before sending so the march lasts one second and the fleet reaches the base,
			// fights and brings the first report mail.
			play.server.WorkSeconds = 1;
			SendFleet(play);
			Assert.True(play.Until(() => PlayerData.playerInfo.mailInfos.Count == 1));
			play.Click("Formation(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("WorldMap(Clone)/AnchorBL/BtnHome")));
			play.Click("WorldMap(Clone)/AnchorBL/BtnHome");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonMail")));
			play.Frames(5);
			Replay(play, PlayerData.playerInfo.mailInfos[0].uID);
			// The neighbour's 4 ships of kind 2 show on the right-hand bar of the replay.
			Assert.Contains("label=\"4\"", play.Tree("BattleWordPanel(Clone)/Anchor/Right/ChipBar1"));   // Bob's destroyers
			Assert.True(play.Until(() => play.Shows("FightWinPanel(Clone)/ButtonOK")));
			play.Click("FightWinPanel(Clone)/ButtonOK");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonMail")));
			play.Frames(5);

			// Bob now attacks Nova with the same 4 ships; Nova saved no defence in this test, and
			// her replay ends in the lose window.
			PlaceAttackReq attack = new PlaceAttackReq { point = PlayerData.playerInfo.currentPoint };
			attack.formationInfos.Add(new FormationInfo { loc = 1, shipID = 2, shipCount = 4 });
			bob.Send(PacketID.PACKET_WORLDMAP_ATTACK_REQ, attack);
			// The fleet uID from the attack reply goes straight into the finish request, ending
			// Bob's march at once.
			bob.Send(PacketID.PACKET_WT_FINISH_REQ, new WTSpeedUpOrInwardReq { uID = bob.Receive<WTSpeedUpOrInwardRep>(PacketID.PACKET_WORLDMAP_ATTACK_REP).warshipTeamInfo.uID });
			Assert.True(play.Until(() => PlayerData.playerInfo.mailInfos.Count == 2));
			Replay(play, PlayerData.playerInfo.mailInfos[1].uID);
			Assert.True(play.Until(() => play.Shows("FightLosePanel(Clone)/ButtonOK")));
			Assert.Empty(Host.exceptions);
		}
	}
}
