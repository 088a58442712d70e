/*
 * Plays the client from login into the resource area (building 13) and the world map (building
 * 17), using Play to tap, drag, type and wait. Each test asserts on what the screens show and on
 * the player data the client holds. Start sets the server's work time and an optional neighbour
 * role before the main city loads. Enter, Tap, OpenParcel and OpenCard all pair a Hit on a scene
 * object with a Click on a drag panel, then wait for the window that opens. Helpers such as
 * BuildCrystalMine, RaiseCentre and SendFleetToField leave the game in a state that later steps
 * build on. Most tests end by requiring that Host caught no exceptions.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The resource area and the world map (jobs C1–C16), played from the start.</summary>
public class ResourceMapJobTests
{
	/// <summary>
	/// Prefix of every parcel path; callers append a group and an index, such as OtherParcel/2.
	/// </summary>
	const string Parcels = "/BuildsHull/Builds/dingwei/";

	/// <summary>
	/// WorkSeconds is set before the main city loads, and the neighbour's role is made first, so
	/// its base already exists when the map is opened.
	/// </summary>
	static Play Start(int workSeconds = 60, string neighbour = null)
	{
		Play play = new Play();
		play.server.WorkSeconds = workSeconds;
		if (neighbour != null) MakeRole(play, neighbour);
		play.ToMainCity("Nova");
		return play;
	}

	static void Enter(Play play, string building, string screen)
	{
		// Until returns false when its wait runs out, and the Assert turns that into a test
		// failure. The model must exist before it can be hit.
		Assert.True(play.Until(() => Host.Resolve("/Builds/" + building + "/model") != null));
		play.Frames(10);
		// The tap is a Hit on the model followed by a Click on the city drag panel; Tap uses the
		// same pair for parcels and places.
		play.Hit("/Builds/" + building + "/model");
		play.Click("MainCityDragPanel(Clone)/bg");
		// 600 is a longer wait limit than the default that other calls use.
		Assert.True(play.Until(() => play.Shows(screen), 600));
		play.Frames(2);
	}

	/// <summary>Taps a parcel of the resource area (or a place of the world map) and waits for the window it opens.</summary>
	static void Tap(Play play, string hit, string tapped, string window)
	{
		Assert.True(play.Until(() => play.Shows(hit)));
		play.Hit(hit);
		play.Click(tapped);
		// On timeout, the failure message lists the exceptions Host caught, to show why the window
		// never opened.
		Assert.True(play.Until(() => play.Shows(window), 300), string.Join("\n", Host.exceptions));
		play.Frames(2);
	}

	static void Confirm(Play play)
	{
		Assert.True(play.Until(() => play.Shows("AlertPanel(Clone)/Label_Content")));
		play.Frames(2);
		// Clicks Yes when the alert shows it and Ok otherwise, so one helper confirms both kinds
		// of alert.
		play.Click(play.Shows("AlertPanel(Clone)/button_Yes") ? "AlertPanel(Clone)/button_Yes" : "AlertPanel(Clone)/button_Ok");
	}

	static void OpenParcel(Play play, string parcel, string window)
	{
		Tap(play, Parcels + parcel, "ResourceAreaDragPanel(Clone)", window);
	}

	/// <summary>
	/// Leaves the player in the resource area with a Crystal Mine (Build14) standing on
	/// OtherParcel/2; the first resource choice, Recource0, is the one that builds it.
	/// </summary>
	internal static void BuildCrystalMine(Play play)
	{
		Enter(play, "13", "ResourceMainUI(Clone)");
		OpenParcel(play, "OtherParcel/2", "ChooseResource(Clone)/Recource0/ButtonOK");
		play.Click("ChooseResource(Clone)/Recource0/ButtonOK");
		Assert.True(play.Until(() => play.Shows(Parcels + "OtherParcel/2/Build14(Clone)")));
	}

	[Fact]
	public void C1_TheResourceAreaShowsOpenParcelsOnlyAndLeadsBack()
	{
		using (Play play = Start())
		{
			Enter(play, "13", "ResourceMainUI(Clone)");
			// An open, empty parcel shows its 2parcel child.
			Assert.True(play.Shows(Parcels + "Uraniumparcel/1/2parcel") && play.Shows(Parcels + "OtherParcel/4/2parcel"));
			// a locked parcel (the server sends none for it) stays hidden and a tap there opens nothing
			Assert.False(play.Shows(Parcels + "OtherParcel/5"));
			play.Hit(Parcels + "OtherParcel/5");
			play.Click("ResourceAreaDragPanel(Clone)");
			play.Frames(30);
			Assert.False(play.Shows("ChooseResource(Clone)"));
			// a drag 200 pixels left (over five frames) turns the planet 100 degrees
			Transform planet = Host.Resolve("/BuildsHull/Builds").transform;
			float turn = planet.localRotation.eulerAngles.y;
			play.Drag("ResourceAreaDragPanel(Clone)", -200, 0);
			// The angle difference is wrapped into 0–360, so a turn across zero still counts: from
			// 300 to 40 degrees gives (40 - 300 + 360) % 360 = 100. The range 99–101 allows for
			// float error.
			Assert.InRange((planet.localRotation.eulerAngles.y - turn + 360f) % 360f, 99f, 101f);
			play.Click("ResourceMainUI(Clone)/AnchorTR/ResourcePanel/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)"), 600));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C2_BuildsMinesOnEmptyParcels()
	{
		// Two work seconds let the mine finish quickly enough for the wait on its level label.
		using (Play play = Start(2))
		{
			BuildCrystalMine(play);
			Assert.Contains("label=\"Crystal Mine\"", play.Tree("BuildBar(Clone)"));
			// one build queue: the second mine waits for the first
			Assert.True(play.Until(() => play.Tree("BuildBar(Clone)").Contains("Label label=\"1\""), 600));
			OpenParcel(play, "Uraniumparcel/1", "UpResource(Clone)/PageUpgrade/ButtonBuild");
			// the tap hit the parcel tapped only: the bars, which look under themselves twice a second, stay
			play.Frames(20);
			Assert.True(play.Shows("BuildBar(Clone)/LabelName"));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonBuild");
			Assert.True(play.Until(() => play.Shows(Parcels + "Uraniumparcel/1/Build16(Clone)")));
			Assert.False(play.Shows(Parcels + "Uraniumparcel/1/2parcel"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C2_NotEnoughResourcesLeavesBuildGray()
	{
		using (Play play = Start())
		{
			Enter(play, "13", "ResourceMainUI(Clone)");
			// Sets the mine's uranium price one above what the player holds, so the player's stock
			// stays untouched and only the price makes the build unaffordable.
			BuildApi.GetBuildInfoByID(16).energy.uranium = PlayerData.playerInfo.energy.uranium + 1;
			OpenParcel(play, "Uraniumparcel/1", "UpResource(Clone)/PageUpgrade/ButtonBuild");
			Assert.True(play.Grey("UpResource(Clone)/PageUpgrade/ButtonBuild"));
		}
	}

	/// <summary>The command centre raised to Lv.2 from the base-state list, back in the city (a mine goes no higher than the centre).</summary>
	static void RaiseCentre(Play play)
	{
		// The saved WorkSeconds is swapped for 1 so the centre's upgrade finishes within the wait,
		// then restored so later builds keep the test's own time.
		int work = play.server.WorkSeconds;
		play.server.WorkSeconds = 1;
		CityJobTests.BuildList(play, 1);
		play.Click("BuildPage/BtnUp");
		// Waits on the centre's level in BuildApi rather than on any label.
		Assert.True(play.Until(() => BuildApi.GetBuildInfoByID(BuildConfig.CenterID).level == 2));
		play.server.WorkSeconds = work;
		play.Click("Statistics(Clone)/AnchorTR/Button");
		Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)")));
	}

	[Fact]
	public void C3_UpgradesAMineThatFinishesByItself()
	{
		using (Play play = Start(2))
		{
			BuildCrystalMine(play);
			// The build bar showing 1 means the mine has finished at Lv.1.
			Assert.True(play.Until(() => play.Tree("BuildBar(Clone)").Contains("Label label=\"1\""), 600));
			// at the command centre's level the upgrade is grey: tapped, it is refused and the mine stays
			OpenParcel(play, "OtherParcel/2", "UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			Assert.True(play.Grey("UpResource(Clone)/PageUpgrade/ButtonUpgrade"));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			play.Refused("the command centre is at Lv.1");
			Assert.False(play.Shows("UpResource(Clone)/Progress"));
			Assert.Contains("label=\"Crystal Mine LV:1\"", play.Tree("UpResource(Clone)"));
			// Both windows are closed first, because RaiseCentre starts from the main city.
			play.Click("UpResource(Clone)/AnchorTR/Button");
			play.Click("ResourceMainUI(Clone)/AnchorTR/ResourcePanel/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)"), 600));
			RaiseCentre(play);
			Enter(play, "13", "ResourceMainUI(Clone)");
			OpenParcel(play, "OtherParcel/2", "UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			play.Click("UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("UpResource(Clone)/Progress")));
			Assert.True(play.Until(() => play.Tree("UpResource(Clone)").Contains("label=\"Crystal Mine LV:2\""), 600));
			Assert.True(play.Shows("UpResource(Clone)/PageUpgrade/ButtonUpgrade"));
			Assert.Contains("Label label=\"2\"", play.Tree("BuildBar(Clone)"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C4_C5_SpeedsUpCancelsAndRemovesAMine()
	{
		using (Play play = Start())
		{
			// The centre is raised first, so once the mine is finished its upgrade is allowed and
			// can then be cancelled.
			RaiseCentre(play);
			BuildCrystalMine(play);
			// With the default 60 work seconds, the mine is still under construction here, so its
			// page offers SpeedUp.
			play.Frames(40);
			OpenParcel(play, "OtherParcel/2", "UpResource(Clone)/PageUpgrade/ButtonSpeedUp");
			play.Click("UpResource(Clone)/PageUpgrade/ButtonSpeedUp");
			Confirm(play);
			Assert.True(play.Until(() => play.Tree("UpResource(Clone)").Contains("label=\"Crystal Mine LV:1\"")));
			Assert.True(play.Shows("UpResource(Clone)/PageUpgrade/ButtonRemove"));
			play.Frames(40);   // the build queue frees on the timer's next tick
			play.Click("UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("UpResource(Clone)/PageUpgrade/ButtonCancel")));
			// Cancelling the upgrade leaves the mine at Lv.1 and brings back Remove.
			play.Click("UpResource(Clone)/PageUpgrade/ButtonCancel");
			Confirm(play);
			Assert.True(play.Until(() => play.Shows("UpResource(Clone)/PageUpgrade/ButtonRemove")));
			Assert.Contains("label=\"Crystal Mine LV:1\"", play.Tree("UpResource(Clone)"));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonRemove");
			Confirm(play);
			// Once removed, the window closes and the parcel shows its empty 2parcel child again.
			Assert.True(play.Until(() => !play.Shows("UpResource(Clone)") && play.Shows(Parcels + "OtherParcel/2/2parcel")));
			Assert.False(play.Shows(Parcels + "OtherParcel/2/Build14(Clone)"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C6_BoostsProductionWithAnItemUsedOrBought()
	{
		using (Play play = Start())
		{
			play.Click("MainUIPanel(Clone)/AnchorTR/ResourcePanel/ButtonState");
			Assert.True(play.Until(() => play.Shows("TabBar/ToggleRes"), 600));
			play.Frames(2);
			play.Click("TabBar/ToggleRes");
			play.Frames(2);
			// Resource row 1 opens the boost list, where the player starts with five of item 11.
			play.Click("ResourcePage/Container/Grid/1/BtnAdd");
			play.Frames(2);
			Assert.Contains("label=\"x5\"", play.Tree("ResourcePage/IncreaseProduction"));
			play.Click("IncreaseProduction/Container/Grid/11/BtnUse");
			// Using one item drops its count from 5 to 4 and adds a buff with the same ID.
			Assert.True(play.Until(() => ItemTimeManager.GetBagItemInfoByID(11).count == 4));
			Assert.Contains("label=\"x4\"", play.Tree("IncreaseProduction/Container/Grid/11/num"));
			Assert.Contains(PlayerData.playerInfo.buffInfos, b => b.ID == 11);
			play.Click("IncreaseProduction/ButtonClose");
			play.Click("ResourcePage/Container/Grid/4/BtnAdd");
			play.Frames(2);
			// Item 14 is bought and used in one confirmed step; the check is that its buff
			// appears.
			play.Click("IncreaseProduction/Container/Grid/14/BtnBuy");
			Confirm(play);
			Assert.True(play.Until(() => PlayerData.playerInfo.buffInfos.Exists(b => b.ID == 14)));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>Another player makes a role on the server (a base on the world map).</summary>
	static void MakeRole(Play play, string name)
	{
		// The using block creates and disposes the Other at once, and the role it made stays on
		// the server, as the later world-map tests show.
		using (new Other(play.server, name)) { }
	}

	/// <summary>
	/// Gives the path of a map place; Field (100, 120) gives /Places/100_120.
	/// </summary>
	static string At(pb.Point p) { return "/Places/" + p.x + "_" + p.y; }

	const string Card = "WorldMapTargetInfoPanel(Clone)/";
	static readonly pb.Point Field = new pb.Point { x = 100, y = 120 };

	/// <summary>Opens the world map and drags it from home to the fields (80 pixels a point); the map refreshes round them.</summary>
	static void ToFields(Play play)
	{
		// Skips entering when the map is already open, so the helper can be called again from the
		// map.
		if (!play.Shows("WorldMap(Clone)")) Enter(play, "17", "WorldMap(Clone)");
		pb.Point home = PlayerData.playerInfo.currentPoint;
		// The map is dragged against the direction of travel at 80 pixels per point: from a home
		// at 90_110, the drag is -(100 - 90) * 80 = -800 and -(120 - 110) * 80 = -800.
		play.Drag("MainCityDragPanel(Clone)/bg", -(Field.x - home.x) * 80, -(Field.y - home.y) * 80);
		Assert.True(play.Until(() => play.Shows(At(Field))));
	}

	static void OpenCard(Play play, string place, string button)
	{
		Tap(play, place, "MainCityDragPanel(Clone)/bg", Card + button);
	}

	[Fact]
	public void C7_C13_CardsOfOwnAndOtherBasesLeadHomeAndToMail()
	{
		using (Play play = Start(neighbour: "Vega"))
		{
			Enter(play, "17", "WorldMap(Clone)");
			OpenCard(play, At(PlayerData.playerInfo.currentPoint), "baseInfo/self/BtnEnter");
			Assert.Contains("label=\"Nova\"", play.Tree(Card + "baseInfo"));
			// The card hides the map's lower right buttons while it is open.
			Assert.False(play.Shows("WorldMap(Clone)/AnchorBR"));
			play.Click(Card + "bg/BtnClose");
			Assert.True(play.Until(() => play.Shows("WorldMap(Clone)/AnchorBR") && !play.Shows(Card + "bg"), 30));
			OpenCard(play, "/Places/104_100", "baseInfo/other/BtnMail");
			Assert.Contains("label=\"Vega\"", play.Tree(Card + "baseInfo"));
			play.Click(Card + "baseInfo/other/BtnMail");
			// The mail button opens a compose form with Vega already filled in as the recipient.
			Assert.True(play.Until(() => play.Tree().Contains("input=\"Vega\"")));
			play.Click(Card + "bg/BtnClose");
			OpenCard(play, At(PlayerData.playerInfo.currentPoint), "baseInfo/self/BtnEnter");
			play.Click(Card + "baseInfo/self/BtnEnter");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)"), 600));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C8_SpiesOnABase()
	{
		using (Play play = Start(neighbour: "Vega"))
		{
			Enter(play, "17", "WorldMap(Clone)");
			OpenCard(play, "/Places/104_100", "baseInfo/other/BtnSpy");
			play.Click(Card + "baseInfo/other/BtnSpy");
			Confirm(play);
			Assert.True(play.Until(() => play.Shows("Detectinfo(Clone)/BtnFire")));
			// The spy report lists the target's resources.
			Assert.Contains("label=\"50,000\"", play.Tree("Detectinfo(Clone)/resourceInfo"));
			Assert.Empty(Host.exceptions);
		}
	}

	static void SendFleetToField(Play play)
	{
		ToFields(play);
		OpenCard(play, At(Field), "resourceInfo/other/BtnFire");
		play.Click(Card + "resourceInfo/other/BtnFire");
		Assert.True(play.Until(() => play.Shows("Formation(Clone)/PageDeploy/ButtonFire"), 600));
		play.Frames(2);
		play.Click("Formation(Clone)/PageDeploy/ButtonMax");
		play.Click("Formation(Clone)/PageDeploy/ButtonFire");
		// Waits on WorldMapManager's team data rather than on the screen.
		Assert.True(play.Until(() => WorldMapManager.GetWarshipTeamInfoByPoint(Field) != null));
	}

	[Fact]
	public void C9_C12_GathersAtAFieldAndRecallsTheFleet()
	{
		using (Play play = Start(5))
		{
			// The first ship kind's count before sending; the recall must return the same number.
			int ships = PlayerData.playerInfo.warShipsIsHave[0].count;
			SendFleetToField(play);
			Assert.True(play.Until(() => WorldMapManager.GetWarshipTeamInfoByPoint(Field).status == pb.WarshipTeamStatus.GATHER, 600));
			play.Click("Formation(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("WorldMap(Clone)"), 600));
			OpenCard(play, At(Field), "resourceInfo/self/BtnReturn");
			play.Click(Card + "resourceInfo/self/BtnReturn");
			// A recalled team turns INWARD first, then disappears from the field once it is home.
			Assert.True(play.Until(() => WorldMapManager.GetWarshipTeamInfoByPoint(Field).status == pb.WarshipTeamStatus.INWARD));
			Assert.True(play.Until(() => WorldMapManager.GetWarshipTeamInfoByPoint(Field) == null, 600));
			Assert.Equal(ships, PlayerData.playerInfo.warShipsIsHave[0].count);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C9_TheFleetLimitOffersVipInstead()
	{
		// With the default 60 work seconds, the first fleet is still out when the second is sent,
		// so the fleet limit applies.
		using (Play play = Start())
		{
			SendFleetToField(play);
			play.Click("Formation(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("WorldMap(Clone)"), 600));
			OpenCard(play, At(Field), "resourceInfo/self");
			// 96_120 is a second field near the first that stays reachable from this view.
			Assert.True(play.Until(() => play.Shows("/Places/96_120")));
			play.Click(Card + "bg/BtnClose");
			OpenCard(play, "/Places/96_120", "resourceInfo/other/BtnFire");
			play.Click(Card + "resourceInfo/other/BtnFire");
			Assert.True(play.Until(() => play.Tree("AlertPanel(Clone)").Contains("limit of your VIP level")));
			Assert.False(play.Shows("Formation(Clone)"));
		}
	}

	[Fact]
	public void C10_C11_BookmarksAFieldAndManagesTheBookmark()
	{
		using (Play play = Start())
		{
			ToFields(play);
			OpenCard(play, At(Field), "resourceInfo/other/BtnCollect");
			play.Click(Card + "resourceInfo/other/BtnCollect");
			// The confirmation text names the field and its coordinates.
			Assert.Contains("Bookmark Crystal Field(X", play.Tree("AlertPanel(Clone)/Label_Content"));
			Confirm(play);
			Assert.True(play.Until(() => PlayerData.playerInfo.collectInfos.Count == 1));
			pb.CollectInfo mark = PlayerData.playerInfo.collectInfos[0];
			play.Click(Card + "bg/BtnClose");
			play.Frames(2);
			play.Click("WorldMap(Clone)/AnchorBR/BtnCollect");
			// Each bookmark row is named by the bookmark's uID.
			string row = "Collect(Clone)/SinglePage/Container/Grid/" + mark.uID + "/";
			Assert.True(play.Until(() => play.Shows(row + "lv_name")));
			Assert.Contains("LV:1 Crystal Field", play.Tree(row + "lv_name"));
			// a label left empty is not sent
			play.Click(row + "beizhu");
			play.Frames(10);
			// Notes must not show a COLLECT_UPDATE_REQ after the empty label is saved.
			Assert.DoesNotContain("COLLECT_UPDATE_REQ", play.Notes());
			play.Type(row + "InputBZ", "mine");
			play.Click(row + "beizhu");
			Assert.True(play.Until(() => PlayerData.playerInfo.collectInfos[0].label == "mine"));
			// the placeholder icon has no sprite, so the first tap only sets it to "up"
			play.Click(row + "youshan");
			play.Click(row + "youshan");
			Assert.True(play.Until(() => PlayerData.playerInfo.collectInfos[0].isFriend));
			// The Hostile filter hides the mark, which is now friendly; a second click clears that
			// filter, and Friend shows the mark again.
			play.Click("Collect(Clone)/togHostile");
			Assert.False(play.Shows(row + "lv_name"));
			play.Click("Collect(Clone)/togHostile");
			play.Click("Collect(Clone)/togFriend");
			Assert.True(play.Shows(row + "lv_name"));
			play.Click(row + "close");
			// Close deletes the bookmark itself, not just its row.
			Assert.True(play.Until(() => PlayerData.playerInfo.collectInfos.Count == 0 && !play.Shows(row + "lv_name")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C14_C11_DraggingRefreshesTheMapAndABookmarkLeadsBack()
	{
		using (Play play = Start())
		{
			Enter(play, "17", "WorldMap(Clone)");
			// From home, the field is out of view, so its appearing after the drag proves the map
			// refreshed.
			Assert.False(play.Shows(At(Field)));
			ToFields(play);
			Assert.Contains("label=\"X100    Y120\"", play.Tree("WorldMap(Clone)/AnchorTL"));
			OpenCard(play, At(Field), "resourceInfo/other/BtnCollect");
			play.Click(Card + "resourceInfo/other/BtnCollect");
			Confirm(play);
			Assert.True(play.Until(() => PlayerData.playerInfo.collectInfos.Count == 1));
			play.Click(Card + "bg/BtnClose");
			play.Frames(2);
			// Going home and entering again puts the map back at the base; the bookmark's select
			// must then move it to the field.
			play.Click("WorldMap(Clone)/AnchorBL/BtnHome");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)"), 600));
			Enter(play, "17", "WorldMap(Clone)");
			play.Click("WorldMap(Clone)/AnchorBR/BtnCollect");
			string row = "Collect(Clone)/SinglePage/Container/Grid/" + PlayerData.playerInfo.collectInfos[0].uID + "/";
			Assert.True(play.Until(() => play.Shows(row + "select")));
			play.Click(row + "select");
			Assert.True(play.Until(() => play.Shows("WorldMap(Clone)/AnchorTL/pos"), 600));
			Assert.True(play.Until(() => play.Shows(At(Field))));
			Assert.Contains("label=\"X100    Y120\"", play.Tree("WorldMap(Clone)/AnchorTL"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>No warning until another player sends a fleet at the base; the warning names that player.</summary>
	[Fact]
	public void C15_SeesTheIncomingEnemyFleet()
	{
		using (Play play = Start())
		using (Other vega = new Other(play.server, "Vega"))
		{
			// No warning shows before the attack is sent.
			Assert.False(play.Shows("RightTips/Grid/ButtonEnemy"));
			pb.PlaceAttackReq attack = new pb.PlaceAttackReq { point = PlayerData.playerInfo.currentPoint };
			// Vega attacks the player's own point with 5 ships of its first kind.
			attack.formationInfos.Add(new pb.FormationInfo { loc = 1, shipID = vega.info.warShipsIsHave[0].ID, shipCount = 5 });
			vega.Send(PacketID.PACKET_WORLDMAP_ATTACK_REQ, attack);
			Assert.True(play.Until(() => play.Shows("RightTips/Grid/ButtonEnemy")));
			play.Click("RightTips/Grid/ButtonEnemy");
			Assert.True(play.Until(() => play.Tree("AttackMessage(Clone)").Contains("label=\"Vega\"")));
			play.Click("AttackMessage(Clone)/bg/BtnClose");
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C16_ShowsTheWorldBossIntelligence()
	{
		using (Play play = Start())
		{
			Enter(play, "17", "WorldMap(Clone)");
			play.Click("WorldMap(Clone)/AnchorBR/BtnIntelligence");
			Assert.True(play.Until(() => play.Shows("Intelligence(Clone)/Homepage/0"), 600));
			play.Frames(2);
			play.Click("Intelligence(Clone)/Homepage/0");
			// Opening the boss page replaces the home page rather than stacking on it.
			Assert.True(play.Shows("Intelligence(Clone)/WorldBoss/PageBoss/Logbuch"));
			Assert.False(play.Shows("Intelligence(Clone)/Homepage"));
			play.Click("Intelligence(Clone)/WorldBoss/PageBoss/Logbuch");
			Assert.True(play.Until(() => play.Shows("Intelligence(Clone)/WorldBoss/PageLogbuch/Back"), 30));
			Assert.Empty(Host.exceptions);
		}
	}
}
