using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Factories, research and motherships (jobs D1-D12), played from the start.</summary>
public class FactoryJobTests
{
	/// <summary>Taps a city building and waits for its screen.</summary>
	static void Open(Play play, int build, string screen)
	{
		play.Hit("/Builds/" + build + "/model");
		play.Click("MainCityDragPanel(Clone)/bg");
		Assert.True(play.Until(() => play.Shows(screen), 600));
		play.Frames(5);
	}

	static string Label(string path) { return Host.Resolve(path).GetComponent<UILabel>().text; }

	/// <summary>
	/// Frames from a countdown's last tick (left time 0) to the frame before the next, which sends the
	/// finish request: the timers tick once a second, 20 frames.
	/// </summary>
	const int LastSecond = 19;

	static int Have(int shipId) { pb.WarShipInfo w = PlayerData.playerInfo.warShipsIsHave.Find(x => x.ID == shipId); return w == null ? 0 : w.count; }

	[Theory]
	[InlineData(4)]
	[InlineData(11)]
	public void ShipFactoryBuildsSpeedsUpCancelsAndFinishesOnTime(int yard)
	{
		using (Play play = new Play())
		{
			play.server.WorkSeconds = 5;
			play.ToMainCity("Nova");
			play.Click("GuideArrowPanel(Clone)/Lnpc/Button");
			play.Click("AlertPanel(Clone)/button_Yes");
			Func<pb.InProdutionWarship> line = () => yard == 4 ? PlayerData.playerInfo.warshipInProduc : PlayerData.playerInfo.warshipInProduc2;
			Func<pb.WarShipInfo> timed = () => yard == 4 ? WarshipTimeManager.info : SecondShipFactoryManager.info;
			Open(play, yard, "ShipFactory(Clone)");
			int ship = 1, had = Have(ship);
			string page = "ShipFactory(Clone)/";
			// The arrows walk the ships, each with its description; back at the first, Left hides.
			Assert.Equal("A fast frigate that strikes first.", Label(page + "PageMake/LabelDescription"));
			play.Click(page + "PageMake/Container/ButtonRight");
			Assert.Equal("Destroyer", Label(page + "PageMake/LabelName"));
			Assert.Equal("A destroyer with heavy guns.", Label(page + "PageMake/LabelDescription"));
			// the Heavy Frigate needs a Lv.2 yard: its grey build is refused and nothing is queued
			play.Click(page + "PageMake/Container/ButtonRight");
			Assert.True(play.Grey(page + "PageMake/ButtonOK"));
			play.Click(page + "PageMake/ButtonOK");
			play.Refused("building " + yard + " is below Lv.2");
			Assert.Empty(line().warShipsInProduction);
			play.Click(page + "PageMake/Container/ButtonLeft");
			play.Click(page + "PageMake/Container/ButtonLeft");
			Assert.Equal("Frigate", Label(page + "PageMake/LabelName"));
			Assert.False(play.Shows(page + "PageMake/Container/ButtonLeft"));
			// D1: one job (VIP 0 has one queue place); a second is refused with the pay prompt.
			play.Click(page + "PageMake/ButtonOK");
			Assert.True(play.Until(() => line().warShipsInProduction.Count == 1));
			Assert.Equal("×1", Label(page + "PageQueue/ShipInfo/shipnum"));
			play.Click(page + "PageMake/ButtonOK");
			play.Frames(10);
			Assert.Equal(LangConfig.GetString("L0023"), Label("AlertPanel(Clone)/Label_Content"));
			Assert.Single(line().warShipsInProduction);
			play.Click("AlertPanel(Clone)/bg");
			// D2: with the guide over, the HUD's tip opens the yard on its queue, which shows the job.
			play.Click(page + "AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)")));
			play.Click("MainUIPanel(Clone)/AnchorTL/UsingTips/panel/BtnShipFactory" + (yard == 4 ? 1 : 2));
			Assert.True(play.Until(() => play.Shows(page + "PageQueue/ShipInfo/shipnum")));
			play.Frames(2);
			Assert.Equal("×1", Label(page + "PageQueue/ShipInfo/shipnum"));
			// Speed up the running job: its ships join the player's; a cancelled one gives none, even
			// cancelled in its last second (the timer's finish request, sent before the cancel's reply, is refused).
			play.Click(page + "PageQueue/ButtonQuick");
			play.Click(play.Shows("AlertPanel(Clone)/button_Yes") ? "AlertPanel(Clone)/button_Yes" : "AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => line().warShipsInProduction.Count == 0));
			Assert.Equal(had + 1, Have(ship));
			play.Click(page + "PageMake/ButtonOK");
			Assert.True(play.Until(() => timed() != null && timed().leftTime == 0));
			play.Frames(LastSecond);
			play.Click(page + "PageQueue/ButtonCancel");
			Assert.True(play.Until(() => line().warShipsInProduction.Count == 0));
			Assert.Equal(had + 1, Have(ship));
			// D3: a job finishes on its timer, once, with the toast.
			play.Click(page + "PageMake/ButtonOK");
			Assert.True(play.Until(() => line().warShipsInProduction.Count == 1));
			Assert.True(play.Until(() => line().warShipsInProduction.Count == 0, 5 * 20 + 100));
			Assert.Contains(LangConfig.GetString("L0008", OwnShipConfig.GetNameByID(ship)), play.Tree());
			play.Frames(60);
			Assert.Equal(had + 2, Have(ship));
			Assert.Equal(2, Regex.Matches(play.Notes(), "<- PACKET_WARSHIP_BUILD_FINISH_REQ").Count);   // the refused one, then this
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void ShipFactoryCannotBuildWithTooFewResources()
	{
		using (Play play = new Play())
		{
			play.server.RoleResources = 50;
			play.ToMainCity("Nova");
			Open(play, 4, "ShipFactory(Clone)");
			string page = "ShipFactory(Clone)/PageMake/";
			Assert.Equal("0", Label(page + "Scroll Bar/LabelCount"));
			Assert.Contains(LangConfig.GetString("L0071"), Label(page + "LabelDescription"));
			Assert.True(play.Grey(page + "ButtonOK"));
			play.Click(page + "ButtonOK");
			play.Refused("a count of 0");
			Assert.Empty(PlayerData.playerInfo.warshipInProduc.warShipsInProduction);
		}
	}

	[Fact]
	public void UpgradeFactoryUpgradesSpeedsUpCancelsAndFinishesOnTime()
	{
		using (Play play = new Play())
		{
			play.server.WorkSeconds = 5;
			play.ToMainCity("Nova");
			Func<int> queued = () => PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count;
			Open(play, 5, "ShipUpFactory(Clone)");
			string page = "ShipUpFactory(Clone)/";
			int before = Have(1), after = Have(3);
			// D4: two Frigates go in; the queue shows the Heavy Frigates they become.
			play.Click(page + "TabBar/ToggleMake");
			Assert.StartsWith("A frigate refitted with a stronger hull.", Label(page + "PageMake/LabelDescription"));
			play.Click(page + "PageMake/ButtonPlus");
			play.Click(page + "PageMake/ButtonOK");
			Assert.True(play.Until(() => queued() == 1));
			Assert.Equal(before - 2, Have(1));
			Assert.Equal(OwnShipConfig.GetNameByID(3), Label(page + "PageQueue/ShipInfo/shipname"));
			// D5: speed up gives the upgraded ships; cancel gives the old ones back, even in the job's last
			// second (the timer's finish is refused); the timer finishes one, once.
			play.Click(page + "PageQueue/ButtonQuick");
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => queued() == 0));
			Assert.Equal(after + 2, Have(3));
			play.Click(page + "TabBar/ToggleMake");
			play.Click(page + "PageMake/ButtonOK");
			Assert.True(play.Until(() => ShipUpTimeManager.info != null && ShipUpTimeManager.info.leftTime == 0));
			play.Frames(LastSecond);
			play.Click(page + "PageQueue/ButtonCancel");
			Assert.True(play.Until(() => queued() == 0));
			Assert.Equal(before - 2, Have(1));
			play.Click(page + "TabBar/ToggleMake");
			play.Click(page + "PageMake/ButtonOK");
			Assert.True(play.Until(() => queued() == 1));
			Assert.True(play.Until(() => queued() == 0));
			play.Frames(60);
			Assert.Equal(after + 3, Have(3));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void TechCentreResearchesSpeedsUpCancelsAndFinishesOnTime()
	{
		using (Play play = new Play())
		{
			play.server.WorkSeconds = 5;
			play.ToMainCity("Nova");
			Open(play, 2, "TechCenter(Clone)");
			string page = "TechCenter(Clone)/";
			int tech = TechConfig.ids[0];
			Func<pb.BuildInfo> info = () => TechTimeManager.GetTechInfo(tech);
			Action start = () =>
			{
				play.Click(page + "TabBar/ToggleMake");
				play.Click(page + "PageMake/ButtonOK");
				Assert.True(play.Until(() => info().isOperate));
			};
			// D6: research starts and the queue shows it.
			start();
			Assert.Equal(TechConfig.GetNameByID(tech) + "  Lv.0", Label(page + "PageQueue/Tech/techname"));
			// D7: speed up raises the level, up to the reputation level: no further research then.
			play.Click(page + "PageQueue/ButtonQuick");
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => !info().isOperate));
			Assert.Equal(1, info().level);
			play.Click(page + "TabBar/ToggleMake");
			Assert.Contains(LangConfig.GetString("L0072"), Label(page + "PageMake/msg"));
			play.Click(page + "PageMake/ButtonOK");
			play.Refused("tech " + tech + " is at the reputation level");
			Assert.False(info().isOperate);
			// The carousel dragged to the next tech: cancel leaves it; the timer finishes one level, once.
			play.Drag(page + "PageMake/Items/grid/" + (100 + tech), -200, 0);
			tech = TechConfig.ids[1];
			start();
			play.Frames(25);
			play.Click(page + "PageQueue/ButtonCancel");
			Assert.True(play.Until(() => !info().isOperate));
			Assert.Equal(0, info().level);
			start();
			Assert.True(play.Until(() => !info().isOperate));
			play.Frames(60);
			Assert.Equal(1, info().level);
			Assert.Empty(TechTimeManager.operateTechIds);
			// the third needs a Lv.2 Tech Center: its grey research is refused
			play.Drag(page + "PageMake/Items/grid/" + (100 + tech), -200, 0);
			tech = TechConfig.ids[2];
			Assert.True(play.Grey(page + "PageMake/Items/grid/" + (100 + tech) + "/icon"));
			play.Click(page + "TabBar/ToggleMake");
			Assert.Contains(LangConfig.GetString("L0053", BuildConfig.GetNameByID(TechConfig.techCenterID), 2), Label(page + "PageMake/msg"));
			play.Click(page + "PageMake/ButtonOK");
			play.Refused("building 2 is below Lv.2");
			Assert.False(info().isOperate);
			Assert.Empty(Host.exceptions);
		}
	}

	static int Items(int id) { pb.ItemInfo i = PlayerData.playerInfo.itemsInBackpack.Find(x => x.ID == id); return i == null ? 0 : i.count; }

	[Fact]
	public void ItemFactoryProducesSpeedsUpCancelsAndFinishesOnTime()
	{
		using (Play play = new Play())
		{
			play.server.WorkSeconds = 5;
			play.ToMainCity("Nova");
			Func<int> queued = () => PlayerData.playerInfo.itemInProduc.itemsInProduction.Count;
			Open(play, 8, "ItemFactory(Clone)");
			string page = "ItemFactory(Clone)/";
			int item = 11, had = Items(item);
			Action make = () =>
			{
				play.Click(page + "TabBar/ToggleMake");
				play.Click(page + "PageMake/ButtonPlus");
				play.Click(page + "PageMake/ButtonOK");
				Assert.True(play.Until(() => queued() == 1));
			};
			// D8: two Gold Boosts go into production; the queue shows them.
			make();
			Assert.Equal(ItemConfig.GetNameByID(item), Label(page + "PageQueue/Item/name"));
			// D9: speed up puts them in the backpack; cancel adds none; the timer finishes a job once.
			play.Click(page + "PageQueue/ButtonQuick");
			play.Click("AlertPanel(Clone)/button_Yes");
			Assert.True(play.Until(() => queued() == 0));
			Assert.Equal(had + 2, Items(item));
			make();
			play.Frames(25);
			play.Click(page + "PageQueue/ButtonCancel");
			Assert.True(play.Until(() => queued() == 0));
			Assert.Equal(had + 2, Items(item));
			// The carousel dragged to Silicate Boosts, which the backpack lacks: new-item dot.
			play.Drag(page + "PageMake/Container/Grid/" + item, -600, 0);
			Assert.False(ItemTimeManager.newItem);
			make();
			Assert.True(play.Until(() => queued() == 0));
			play.Frames(60);
			Assert.Equal(2, Items(14));
			Assert.True(ItemTimeManager.newItem);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void MotherShipBuildsCancelsAndSpeedsUp()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Open(play, 12, "MotherShipPanel(Clone)");
			string page = "MotherShipPanel(Clone)/PageMake/", make = page + "shipmakeinfo/";
			play.Click("MotherShipPanel(Clone)/TabBar/ToggleMake");
			// The second needs a level-3 yard: locked.
			play.Click(page + "ButtonRight");
			Assert.Contains(LangConfig.GetString("L0053", BuildConfig.GetNameByID(12), 3), Label(make + "msg"));
			Assert.True(play.Grey(make + "ButtonOK"));
			play.Click(make + "ButtonOK");
			play.Refused("building 12 is below Lv.3");
			Assert.Equal(pb.MotherShipStatus.All, Status(2));
			play.Click(page + "ButtonLeft");
			// D10: the first is built; the page shows its countdown and the speed-up/cancel buttons.
			Assert.Equal(MotherShipConfig.GetNameByID(1), Label(make + "shipname"));
			play.Click(make + "ButtonOK");
			Assert.True(play.Until(() => Status(1) == pb.MotherShipStatus.Prodution));
			Assert.True(play.Shows(make + "ButtonUpSpeed") && play.Shows(make + "ButtonCanel"));
			// D11: cancel gives it back to be built; speed up finishes it: the ship's info shows.
			play.Click(make + "ButtonCanel");
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => Status(1) == pb.MotherShipStatus.All));
			play.Click(make + "ButtonOK");
			Assert.True(play.Until(() => Status(1) == pb.MotherShipStatus.Prodution));
			play.Click(make + "ButtonUpSpeed");
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => Status(1) == pb.MotherShipStatus.Have));
			Assert.True(play.Shows(page + "shipInfo"));
			Assert.Equal(MotherShipConfig.GetNameByID(1), Label(page + "shipInfo/shipname"));
			Assert.Empty(Host.exceptions);
		}
	}

	static pb.MotherShipStatus Status(int id) { return MothershipTimeManager.GetMotherShipInfoByID(id).status; }

	[Fact]
	public void MotherShipFinishesOnTimeThenEquipmentUpgradesAndResets()
	{
		using (Play play = new Play())
		{
			play.server.WorkSeconds = 3;
			play.ToMainCity("Nova");
			Open(play, 12, "MotherShipPanel(Clone)");
			string page = "MotherShipPanel(Clone)/PageMake/", info = page + "shipInfo/";
			play.Click("MotherShipPanel(Clone)/TabBar/ToggleMake");
			play.Click(page + "shipmakeinfo/ButtonOK");
			// D11: the build finishes on its timer, with one finish request.
			Assert.True(play.Until(() => Status(1) == pb.MotherShipStatus.Have));
			play.Frames(60);
			Assert.Single(Regex.Matches(play.Notes(), "<- PACKET_MOTHERSHIP_BUILD_FINISH_REQ"));
			Assert.True(play.Shows(info + "shipunit"));
			// D12: the first equipment goes up a level, then back to 0.
			Assert.Equal("LV.0", Label(info + "shipunit/Button0/lv"));
			play.Click(info + "shipunit/Button0");
			play.Click(info + "bufTips/ButtonOK");
			Assert.True(play.Until(() => Label(info + "shipunit/Button0/lv") == "LV.1"));
			play.Click(info + "shipunit/Button0");
			play.Click(info + "bufTips/ButtonCanel");
			Assert.True(play.Until(() => Label(info + "shipunit/Button0/lv") == "LV.0"));
			Assert.False(play.Shows(info + "bufTips"));
			// Its skill's tips tell what it does.
			play.Click(info + "shipskill/Button0");
			Assert.Equal(SkillConfig.GetNameByID(MotherShipConfig.GetSkillByID(1)), Label(info + "bufTips/bufname"));
			Assert.Empty(Host.exceptions);
		}
	}
}
