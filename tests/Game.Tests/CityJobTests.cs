/*
 * Drives the main city through one Play session per test: each test reaches the city as player
 * Nova, then works buildings and HUD buttons by path-named hits, clicks and drags. It checks the
 * dumped UI tree text, the static game state in BuildApi, BuildManager and PlayerData, and the
 * effect of server settings such as WorkSeconds. Tap, AlertText and Back bundle the recurring
 * steps: open a building's screen, read an alert's text, and return to the city. Every test ends
 * by asserting that Host.exceptions is empty.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The main city and its buildings (jobs B1-B8), played from the start against the server stand-in.
/// </summary>
public class CityJobTests
{
	/// <summary>Taps a building of the city (as MainCityRay sees a touch) and waits for its screen.</summary>
	static void Tap(Play play, string building, string screen)
	{
		// The building's model is hit first and the drag panel's background is clicked after it;
		// the arena and the docked ships below are tapped with the same pair.
		play.Hit("/Builds/" + building + "/model");
		play.Click("MainCityDragPanel(Clone)/bg");
		Assert.True(play.Until(() => play.Shows(screen)));
		// Two more frames pass once the screen shows, before callers read it or click in it.
		play.Frames(2);
	}

	static string AlertText(Play play)
	{
		// The test fails here if the alert never shows; Tree then returns the label's text dump,
		// which callers search with Contains.
		Assert.True(play.Until(() => play.Shows("AlertPanel(Clone)/Label_Content")));
		return play.Tree("AlertPanel(Clone)/Label_Content");
	}

	static void Back(Play play)
	{
		// Loading the MainCity scene returns from any screen without knowing its close button;
		// waiting for MainUIPanel lets the next click land on the HUD.
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
		Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)")));
		play.Frames(2);
	}

	/// <summary>The base-state building list, its tag of the given building picked.</summary>
	internal static void BuildList(Play play, int id)
	{
		// The Build tab's Grid names each row section:id, with 0: plus the build id for city
		// buildings and 1: plus the uID for resource buildings, as B5 uses.
		play.Click("MainUIPanel(Clone)/AnchorTR/ResourcePanel/ButtonState");
		Assert.True(play.Until(() => play.Shows("Statistics(Clone)/BuildPage")));
		play.Frames(2);
		play.Click("Statistics(Clone)/TabBar/ToggleBuild");
		play.Click("BuildPage/Container/Grid/0:" + id);
	}

	static pb.BuildInfo Centre()
	{
		// This is called at each check rather than cached, so assertions read whatever BuildApi
		// holds after the latest reply.
		return BuildApi.GetBuildInfoByID(BuildConfig.CenterID);
	}

	[Fact]
	public void B1_CityShowsLightsLocksLevelBarsAndDockedShipsAndPans()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Assert.True(play.Shows("/Light/4"));
			Assert.False(play.Shows("/Light/7"));
			// Building 7 is locked at the start, so its light is absent and its material's _IsGrey
			// is 1; the last test shows it needs centre level 5.
			Assert.Equal(1f, MainCityRay.instance.dicIdMaterial[7].GetFloat("_IsGrey"));
			string city = play.Tree("UIRoot");
			Assert.Contains("LabelName label=\"Ark Shipyard\"", city);
			Assert.DoesNotContain("LabelName label=\"Arena\"", city);
			// The tag is matched together with its child line and indentation, so the count of 10
			// is checked on that tag's own label.
			Assert.Contains("ShipNumTag(Clone)\n    Label label=\"10\"", city);
			Assert.True(play.Shows("/ShipStand/1"));

			// A drag to the left moves the camera right, up to its right limit.
			Transform camera = Camera.main.transform;
			float x = camera.localPosition.x;
			// A drag of -100 moves the camera by +1, so 100 drag units make one world unit.
			play.Drag("MainCityDragPanel(Clone)/bg", -100, 0);
			Assert.Equal(x + 1f, camera.localPosition.x, 3);
			// By that rate, -5000 would carry the camera 50 units further, but it stops at 8.66,
			// its right limit.
			play.Drag("MainCityDragPanel(Clone)/bg", -5000, 0);
			Assert.Equal(8.66f, camera.localPosition.x, 3);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void B2_TappingABuildingOpensItsScreen()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Tap(play, "4", "ShipFactory(Clone)/PageUp/PageUpgrade(Clone)");
			Assert.Contains("Ark Shipyard LV:1", play.Tree("PageUpgrade(Clone)/Label"));
			Back(play);
			Tap(play, "13", "ResourceMainUI(Clone)");
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void B3_EveryHudButtonOpensItsScreenAndItsRedDotsLight()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			// An enemy team at the player's current point is added before the loop, for the
			// ButtonEnemy entry that expects AttackMessage.
			PlayerData.playerInfo.enemyTeamInfos.Add(new pb.WarshipTeamInfo { point = PlayerData.playerInfo.currentPoint });
			// The entries come in pairs: a button path under MainUIPanel(Clone), then the
			// root-level screen it must open. ButtonSet expects VipPanel and ButtonGift an
			// AlertPanel.
			string[] buttons = {
				"AnchorTL/PlayerInfoPanel/ButtonRole", "RolePanel", "AnchorTL/PlayerInfoPanel/BtnVip", "VipPanel",
				"AnchorTR/ResourcePanel/ButtonSet", "VipPanel", "AnchorTR/ResourcePanel/ButtonHelp", "Help",
				"AnchorTR/ResourcePanel/ButtonState", "Statistics", "AnchorBR/MainBar/panel/ButtonCard", "MapPanel",
				"AnchorBR/MainBar/panel/ButtonFormation", "Formation", "AnchorBR/MainBar/panel/ButtonQuest", "TaskPanel",
				"AnchorBR/MainBar/panel/ButtonBag", "BagPanel", "AnchorBR/MainBar/panel/ButtonMail", "MailPanel",
				"AnchorBR/MainBar/panel/ButtonGuild", "GuildPanel", "AnchorBR/MainBar/panel/ButtonRank", "RankPanel",
				"AnchorBR/MainBar/panel/ButtonOperation", "Operation", "AnchorBR/MainBar/panel/ButtonGift", "AlertPanel",
				"AnchorBL/Chat/ButtonChat", "ChatPanel", "AnchorTL/UsingTips/panel/BtnFormation", "Formation",
				"AnchorTL/UsingTips/panel/BtnBuild", "Statistics", "AnchorTL/UsingTips/panel/BtnShipFactory1", "ShipFactory",
				"AnchorTL/UsingTips/panel/BtnShipFactory2", "ShipFactory", "AnchorTL/UsingTips/panel/BtnTechCenter", "TechCenter",
				"AnchorTR/RightTips/Grid/ButtonEnemy", "AttackMessage", "AnchorTR/RightTips/Grid/ButtonLogin", "DailyRewardPanel" };
			Back(play);
			for (int i = 0; i < buttons.Length; i += 2)
			{
				play.Click("MainUIPanel(Clone)/" + buttons[i]);
				// The button path is the failure message, so a failing run names which button did
				// not open its screen.
				Assert.True(play.Until(() => play.Shows("/UIRoot/" + buttons[i + 1] + "(Clone)")), buttons[i]);
				Back(play);
			}
			// The bar's position is read before its Button is clicked, and the next assertion
			// needs the click to move it.
			Vector3 bar = Host.Resolve("MainUIPanel(Clone)/AnchorBR/MainBar").transform.localPosition;
			play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/Button");
			Assert.NotEqual(bar, Host.Resolve("MainUIPanel(Clone)/AnchorBR/MainBar").transform.localPosition);

			// Red dots: the role's story task done; a mail that comes; an item kind the bag lacked, bought.
			string dot = "MainUIPanel(Clone)/AnchorBR/MainBar/panel/", shop = "BagPanel(Clone)/Content/";
			Assert.True(play.Until(() => play.Shows(dot + "ButtonQuest/TIPS")));
			// Neither dot is lit before the mail and the purchase, so each later dot is tied to
			// its own event.
			Assert.False(play.Shows(dot + "ButtonMail/TIPS") || play.Shows(dot + "ButtonBag/TIPS"));
			// Bob, a second player on the same server, sends the mail to Nova.
			bob.Send(PacketID.PACKET_SEND_MAIL_REQ, new pb.MailInfo { recipient = "Nova", mailContent = new pb.MailContent { type = pb.MailType.Mail, message = "hi" } });
			Assert.True(play.Until(() => play.Shows(dot + "ButtonMail/TIPS")));
			play.Click(dot + "ButtonBag");
			Assert.True(play.Until(() => play.Shows(shop + "bg/tog/ToggleShop")));
			play.Click(shop + "bg/tog/ToggleShop");
			// Forty frames pass after the shop tab is picked, before its grid is clicked.
			play.Frames(40);
			play.Click(shop + "ShopPage/Container/Grid/21");
			play.Click(shop + "ShopPage/ButtonOK");
			play.Click("AlertPanel(Clone)/button_Yes");
			// The bought item 21 must then appear in the bag page under the same id.
			Assert.True(play.Until(() => play.Shows(shop + "BagPage/Container/Grid/21")));
			Back(play);
			Assert.True(play.Shows(dot + "ButtonBag/TIPS"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// The centre upgraded on its own screen (cancelled once), finished by its timer; then the
	/// warehouses, the refinery and the Upgrade tab of every factory, tech and mothership screen
	/// start an upgrade that a speed-up finishes.
	/// </summary>
	[Fact]
	public void B4_B6_UpgradeTheCentreThenEveryFactoryOnItsUpgradeTab()
	{
		using (Play play = new Play())
		{
			// With two-second jobs, the first centre upgrade finishes on its own timer inside the
			// waits below.
			play.server.WorkSeconds = 2;
			play.ToMainCity("Nova");
			Tap(play, "1", "BuildingUpdatePanel(Clone)/PageUpgrade(Clone)");
			play.Click("PageUpgrade(Clone)/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/ButtonCancel")));
			play.Click("PageUpgrade(Clone)/ButtonCancel");
			// The cancel is confirmed in the alert; the centre must then be idle, and a new
			// upgrade is started.
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/ButtonUpgrade")));
			Assert.False(Centre().isOperate);
			play.Click("PageUpgrade(Clone)/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/Progress")));
			// No speed-up is used here, so LV:2 comes only from the timer.
			Assert.True(play.Until(() => play.Tree("PageUpgrade(Clone)/Label").Contains("LV:2")));
			Assert.Contains("Command Center reached Lv.2!", play.Tree("AutoAlertPrefab(Clone)"));
			Assert.True(play.Shows("PageUpgrade(Clone)/ButtonUpgrade"));
			Back(play);
			// These buildings are upgraded once the centre is at level 2, since no building goes
			// above the centre's level.
			foreach (int id in new[] { 3, 10, 6, 2, 4, 5, 8, 11, 12 })
			{
				Tap(play, id.ToString(), "PageUpgrade(Clone)/ButtonUpgrade");
				// Only some screens have an Upgrade tab to pick; on the others, the upgrade button
				// shows without it.
				if (Host.Resolve("TabBar/ToggleUp") != null) play.Click("TabBar/ToggleUp");
				play.Click("PageUpgrade(Clone)/ButtonUpgrade");
				Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/ButtonSpeedUp")), "building " + id);
				play.Click("PageUpgrade(Clone)/ButtonSpeedUp");
				play.Click("AlertPanel(Clone)/button_Ok");
				Assert.True(play.Until(() => BuildApi.GetBuildInfoByID(id).level == 2), "building " + id);
				Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/ButtonUpgrade")));
				Back(play);
			}
			// After every speed-up, no building may still be listed as operating.
			Assert.Empty(BuildManager.operateBuilds);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void B5_B6_BaseStateListUpgradesCancelsAndSpeedsUp()
	{
		using (Play play = new Play())
		{
			// Six-hundred-second jobs cannot finish during the test, so only the cancel and the
			// speed-up end them.
			play.server.WorkSeconds = 600;
			play.ToMainCity("Nova");
			BuildList(play, 1);
			play.Click("BuildPage/BtnUp");
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnCanel")));
			// The centre's row (0:1) shows its operate mark while it upgrades.
			Assert.True(play.Shows("BuildPage/Container/Grid/0:1/operate"));
			Assert.True(Centre().isOperate);

			play.Click("BuildPage/BtnCanel");
			Assert.Contains("Are you sure you want to cancel?", AlertText(play));
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnUp")));
			Assert.False(Centre().isOperate);
			// The cancel leaves the centre at level 1 with no queue in use.
			Assert.Equal(1, Centre().level);
			Assert.Empty(BuildManager.operateBuilds);

			play.Click("BuildPage/BtnUp");
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnSUP")));
			play.Click("BuildPage/BtnSUP");
			Assert.Contains("Spend 10 diamonds to do it now?", AlertText(play));
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Tree("BuildPage/Container/Grid/0:1/name").Contains("Lv:2")));
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnUp")));
			Assert.Empty(BuildManager.operateBuilds);

			// A mine built in the resource area is upgraded from the list and finished there.
			play.server.WorkSeconds = 1;
			// This button leaves the Statistics screen, and the mine is then built by the
			// resource-map helper.
			play.Click("Statistics(Clone)/AnchorTR/Button");
			ResourceMapJobTests.BuildCrystalMine(play);
			// With one-second work, the new mine reaches level 1 on its own; WorkSeconds goes back
			// to 600 so that its upgrade waits for the speed-up.
			Assert.True(play.Until(() => PlayerData.playerInfo.resourceInfos.Exists(b => b.level == 1)));
			play.server.WorkSeconds = 600;
			// The mine's row is named from its uID, in the list's 1: section.
			string mine = "BuildPage/Container/Grid/1:" + PlayerData.playerInfo.resourceInfos.Find(b => b.level == 1).uID;
			play.Click("ResourceMainUI(Clone)/AnchorTR/ResourcePanel/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)")));
			BuildList(play, 1);
			play.Click(mine);
			play.Click("BuildPage/BtnUp");
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnSUP")));
			play.Click("BuildPage/BtnSUP");
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Tree(mine + "/name").Contains("Crystal Mine Lv:2")));
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnUp")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void B7_TappingADockedShipShowsItsTips()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			play.Hit("/ShipStand/1");
			play.Click("MainCityDragPanel(Clone)/bg");
			Assert.True(play.Until(() => play.Shows("ShipTips(Clone)/OwnShipTips")));
			play.Frames(2);
			string tips = play.Tree("OwnShipTips");
			Assert.Contains("Frigate ×10", tips);
			Assert.Contains("A fast frigate that strikes first.", tips);
			Assert.Contains("LabelHP label=\"500\"", tips);
			play.Click("OwnShipTips/ButtonClose");
			play.Frames(2);
			Assert.False(play.Shows("ShipTips(Clone)"));

			pb.MotherShipInfo mother = PlayerData.playerInfo.motherShipInfos[0];
			// The first mothership is marked Have in the local data only, and Back reloads the
			// city before its stand is hit.
			mother.status = pb.MotherShipStatus.Have;
			Back(play);
			play.Hit("/ShipStand/mothership" + mother.ID);
			play.Click("MainCityDragPanel(Clone)/bg");
			Assert.True(play.Until(() => play.Shows("ShipTips(Clone)/MotherShipTips")));
			play.Frames(2);
			Assert.Contains("shipname label=\"" + MotherShipConfig.GetNameByID(mother.ID) + "\"", play.Tree("MotherShipTips"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void B8_LevelBarShowsTheUpgradeInTheCity()
	{
		using (Play play = new Play())
		{
			// The centre upgrade takes four seconds, so the city's level bar can be watched
			// mid-way.
			play.server.WorkSeconds = 4;
			play.ToMainCity("Nova");
			BuildList(play, 1);
			play.Click("BuildPage/BtnUp");
			Assert.True(play.Until(() => play.Shows("BuildPage/BtnCanel")));
			Back(play);
			// The HUD's build tip shows one queue of one in use.
			Assert.Contains("Number label=\"1/1\"", play.Tree("MainUIPanel(Clone)/AnchorTL/UsingTips/panel/BtnBuild"));
			// The whole tree text is split at each BuildBar(Clone), and the piece naming the
			// Command Center is kept, so only the centre's bar is checked.
			Func<string> bar = () => Array.Find(play.Tree("UIRoot").Split("BuildBar(Clone)"), b => b.Contains("\"Command Center\""));
			// The trailing newline stops a longer value such as 0.55 from matching 0.5.
			Assert.True(play.Until(() => bar().Contains("ProgressBar value=0.5\n")));
			Assert.True(play.Until(() => bar().Contains("Label label=\"2\"")));
			// Once the level label reads 2, the bar stands at 1 and is inactive.
			Assert.Contains("ProgressBar value=1 (inactive)", bar());
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void UpgradeStopsAtALockedBuildingMissingResourcesOrAFullQueue()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			// The arena needs centre level 5: a tap only tells so.
			play.Hit("/Builds/7/model");
			play.Click("MainCityDragPanel(Clone)/bg");
			Assert.Contains("Requires Command Center Lv.5.", AlertText(play));
			play.Click("AlertPanel(Clone)/button_Ok");

			// No building goes above the centre's level.
			BuildList(play, 3);
			// Building 3 is at level 1, the same as the centre, so its upgrade is refused.
			play.Click("BuildPage/BtnUp");
			Assert.Contains("Upgrade the Command Center first", AlertText(play));
			play.Click("AlertPanel(Clone)/button_Ok");

			// Costs above the player's gold: the shop is offered and nothing is sent.
			play.Click("BuildPage/Container/Grid/0:1");
			// The centre's cost is set one gold above what the player has; with 1000 gold, for
			// example, it costs 1001.
			Centre().energy.gold = PlayerData.playerInfo.energy.gold + 1;
			play.Click("BuildPage/BtnUp");
			Assert.Contains("Not enough resources.", AlertText(play));
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Shows("BagPanel(Clone)")));
			Assert.False(Centre().isOperate);
			// it opens on the chests: the bag's boosts, built half a second later, stay filtered out
			string boost = "BagPanel(Clone)/Content/BagPage/Container/Grid/11";
			Assert.True(play.Until(() => Host.Resolve(boost) != null));
			// The boost row exists but stays inactive, because the bag opened on the chests.
			Assert.False(Host.Resolve(boost).activeSelf);

			// The one queue taken by the centre: another upgrade offers a higher VIP level.
			Back(play);
			// The centre costs nothing now, so its upgrade goes through and takes the single
			// queue.
			Centre().energy.gold = 0;
			BuildList(play, 1);
			play.Click("BuildPage/BtnUp");
			Assert.True(play.Until(() => Centre().isOperate));
			play.Click("BuildPage/Container/Grid/0:3");
			play.Click("BuildPage/BtnUp");
			Assert.Contains("You have reached the limit of your VIP level.", AlertText(play));
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Shows("VipPanel(Clone)")));
			// The refused second upgrade leaves only the centre operating.
			Assert.Single(BuildManager.operateBuilds);
			Assert.Empty(Host.exceptions);
		}
	}
}
