/*
 * Plays the VIP, pay, bag, shop, role, skill, buff and help screens and the shared dialogs, each
 * test starting from a new role in the main city. Start lets a test change the server's role
 * settings (VIP level, diamonds, level, badges) before login, so a limit or a shortage is reached
 * in a few steps. Open clicks a button, waits for a panel and then lets five frames pass. Checks
 * read the UI tree text, grey buttons, Refused and PlayerData. Tests that tap a grey button then
 * check that the value it would change stays the same.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// VIP, pay, bag, role, help and base state (jobs H1-H11) and the common dialogs and widgets
/// (I1-I8), each from the start: quick login, the role made, the main city, then the player's clicks.
/// </summary>
public class RoleVipJobTests
{
	/// <summary>
	/// Path prefixes reused by every test: the top left player panel, the top right resource panel
	/// and the alert's Yes button.
	/// </summary>
	const string Hud = "MainUIPanel(Clone)/AnchorTL/PlayerInfoPanel/";
	const string Res = "MainUIPanel(Clone)/AnchorTR/ResourcePanel/";
	const string Yes = "AlertPanel(Clone)/button_Yes";

	/// <summary>The main city of a new role, made by the server stand-in with the given settings.</summary>
	static Play Start(System.Action<GameServer.Server> settings = null)
	{
		Play play = new Play();
		// The settings are applied to the server before ToMainCity, so the role is created with
		// them.
		if (settings != null) settings(play.server);
		play.ToMainCity("Nova");
		return play;
	}

	static void Open(Play play, string button, string panel)
	{
		play.Click(button);
		// If the wait runs out, the failure message names the panel that never showed.
		Assert.True(play.Until(() => play.Shows(panel)), panel + " not shown");
		play.Frames(5);
	}

	[Fact]
	public void H1_VipPrivilegesPageThroughLevels()
	{
		using (Play play = Start())
		{
			Open(play, Hud + "BtnVip", "VipPanel(Clone)/SummarizePage");
			Assert.Contains("label=\"VIP 0\"", play.Tree("VipPanel(Clone)/CurrVipInfo/Lviplv"));
			Assert.Contains("label=\"0/100\"", play.Tree("VipPanel(Clone)/CurrVipInfo/exp"));
			// VIP 0 is the first level, so there is no left arrow.
			Assert.False(play.Shows("VipPanel(Clone)/SummarizePage/ButtonL"));
			play.Click("VipPanel(Clone)/SummarizePage/ButtonR");
			Assert.Contains("label=\"VIP 1\"", play.Tree("VipPanel(Clone)/SummarizePage/right/VipLv"));
			Assert.Contains("Buy stamina 3 times a day", play.Tree("VipPanel(Clone)/SummarizePage/right/0"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H2_RechargeOptionsShowAndAnUnpaidRechargeLeavesDiamonds()
	{
		using (Play play = Start())
		{
			Open(play, Res + "ButtonSet", "VipPanel(Clone)/PayPage");
			// the first recharge's rewards (FirstBlood): two Governing Books and a Gold Boost, on both pages
			foreach (string page in new[] { "PayPage", "SummarizePage" })
			{
				string rewards = "VipPanel(Clone)/" + page + "/rewards/";
				// The whole subtree must match exactly: the sprite comes from ItemConfig for that
				// item, and the child label holds the count.
				Assert.Equal("0 sprite=" + ItemConfig.GetPicByID(31) + "\n  Label label=\"X2\"", play.Tree(rewards + "0"));
				Assert.Equal("1 sprite=" + ItemConfig.GetPicByID(11) + "\n  Label label=\"X1\"", play.Tree(rewards + "1"));
			}
			string options = play.Tree("VipPanel(Clone)/PayPage/payOption/Grid");
			Assert.Contains("label=\"Handful of Diamonds\"", options);
			Assert.Contains("label=\"$4.99\"", options);
			int diamonds = PlayerData.playerInfo.diamond;
			play.Click("VipPanel(Clone)/PayPage/payOption/Grid/2");
			// the program's output, as from ./run.sh: the recharge reaches billing, which answers unpaid
			System.IO.StringWriter output = new System.IO.StringWriter();
			// Host.Run takes the same command lines as the run script, a click and then 20 frames,
			// and writes its log into the StringWriter that the next line searches.
			Host.Run(new System.IO.StringReader("click VipPanel(Clone)/PayPage/recharge\nframes 20"), output);
			Assert.Contains("Play800Interaction::Recharge() unpaid", output.ToString());
			// The unpaid recharge leaves the diamond count unchanged.
			Assert.Equal(diamonds, PlayerData.playerInfo.diamond);
			Assert.True(play.Shows("VipPanel(Clone)/PayPage/recharge"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H3_VipPackBoughtOnceAndAboveTheVipLevelNot()
	{
		// A role at VIP 1 may buy the VIP1 pack but not the VIP2 pack.
		using (Play play = Start(server => server.RoleVipLevel = 1))
		{
			Open(play, Hud + "BtnVip", "VipPanel(Clone)/QuotaPage");
			play.Click("VipPanel(Clone)/bg/tog/Quota");
			play.Click("VipPanel(Clone)/QuotaPage/ButtonOK");
			Assert.Contains("VIP1 pack", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Yes);
			// isBuyVipPack is indexed from the first VIP level: index 0 holds the VIP1 pack and
			// index 1 the VIP2 pack.
			Assert.True(play.Until(() => PlayerData.playerInfo.isBuyVipPack[0]));
			Assert.True(play.Grey("VipPanel(Clone)/QuotaPage/ButtonOK"));
			// the grey is tapped: bought already, it is refused
			play.Click("VipPanel(Clone)/QuotaPage/ButtonOK");
			play.Click(Yes);
			play.Refused("the VIP1 pack");
			// VIP limit: the level-2 pack is above the player's VIP level, and is refused
			play.Click("VipPanel(Clone)/QuotaPage/ButtonR");
			Assert.True(play.Shows("VipPanel(Clone)/QuotaPage/tips"));
			Assert.True(play.Grey("VipPanel(Clone)/QuotaPage/ButtonOK"));
			play.Click("VipPanel(Clone)/QuotaPage/ButtonOK");
			play.Click(Yes);
			play.Refused("the VIP2 pack");
			Assert.False(PlayerData.playerInfo.isBuyVipPack[1]);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H4_H5_BagFiltersUsesAndShopBuys()
	{
		using (Play play = Start())
		{
			const string bag = "BagPanel(Clone)/Content/";
			Open(play, "MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonBag", bag + "BagPage/Container/Grid/11");
			// The filters are one choice: Other after Buff hides the buff items.
			play.Click(bag + "togBuff");
			Assert.True(play.Shows(bag + "BagPage/Container/Grid/11"));
			play.Click(bag + "togOther");
			Assert.False(play.Shows(bag + "BagPage/Container/Grid/11"));
			play.Click(bag + "togAll");
			play.Click(bag + "BagPage/Container/Grid/11");
			play.Click(bag + "BagPage/ButtonOK");
			// Using one of item 11 drops its count from 5 to 4 and creates buff 11.
			Assert.True(play.Until(() => play.Tree(bag + "BagPage/Container/Grid/11/num").Contains("\"×4\"")));
			Assert.NotNull(BaseStateManager.GetBuffInfoByID(11));

			play.Click(bag + "bg/tog/ToggleShop");
			play.Frames(40);
			play.Click(bag + "ShopPage/Container/Grid/21");
			play.Click(bag + "ShopPage/ButtonOK");
			Assert.Contains("Supply Crate", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Yes);
			// The bought crate appears in the bag page, where the shop returns after the purchase.
			Assert.True(play.Until(() => play.Shows(bag + "BagPage/Container/Grid/21")));
			// a Governing Book bought is not for use: its grey Use is refused and the book stays
			play.Click(bag + "bg/tog/ToggleShop");
			play.Frames(40);
			play.Click(bag + "ShopPage/Container/Grid/31");
			play.Click(bag + "ShopPage/ButtonOK");
			play.Click(Yes);
			Assert.True(play.Until(() => play.Shows(bag + "BagPage/Container/Grid/31")));
			play.Click(bag + "BagPage/Container/Grid/31");
			Assert.True(play.Grey(bag + "BagPage/ButtonOK"));
			play.Click(bag + "BagPage/ButtonOK");
			play.Refused("item 31 is not for use");
			// The book count stays at the one bought.
			Assert.Equal(1, ItemTimeManager.GetBagItemInfoByID(31).count);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H6_RoleShowsAndBuysStaminaUntilTheVipLimit()
	{
		using (Play play = Start())
		{
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/playerInfo");
			Assert.Contains("label=\"Nova VIP 0\"", play.Tree("RolePanel(Clone)/playerInfo/name"));
			// Power is set directly so the purchase is easy to check: 10 plus the 5 bought gives
			// 15/100.
			PlayerData.playerInfo.power = 10;
			play.Click("RolePanel(Clone)/playerInfo/Button");
			Assert.Contains("5 diamonds", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Yes);
			Assert.True(play.Until(() => play.Tree("RolePanel(Clone)/playerInfo/power").Contains("15/100")));
			// VIP 0 buys stamina twice a day: the third asks to raise the VIP level, then opens pay.
			play.Click("RolePanel(Clone)/playerInfo/Button");
			play.Click(Yes);
			// Two purchases bring buyPowerCount to the VIP 0 daily limit.
			Assert.True(play.Until(() => PlayerData.playerInfo.buyPowerCount == 2));
			play.Click("RolePanel(Clone)/playerInfo/Button");
			Assert.Contains("Raise your VIP level", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Yes);
			Assert.True(play.Until(() => play.Shows("VipPanel(Clone)/PayPage")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H6_StaminaWithTooFewDiamondsOffersRecharge()
	{
		// Four diamonds is one short of the 5-diamond price, so the purchase fails and offers the
		// pay page.
		using (Play play = Start(server => server.RoleDiamonds = 4))
		{
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/playerInfo");
			play.Click("RolePanel(Clone)/playerInfo/Button");
			play.Click(Yes);
			Assert.Contains("Not enough diamonds", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Yes);
			Assert.True(play.Until(() => play.Shows("VipPanel(Clone)/PayPage")));
			// The failed purchase does not count toward the daily limit.
			Assert.Equal(0, PlayerData.playerInfo.buyPowerCount);
		}
	}

	[Fact]
	public void H7_GoverningRaisedBuyingTheBookWhenNoneLeft()
	{
		using (Play play = Start(server => server.RoleLevel = 5))
		{
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/PageRole");
			play.Click("RolePanel(Clone)/PageRole/Container/Grid/1");
			play.Click("RolePanel(Clone)/PageRole/RoleUP");
			Assert.Contains("Governing Book", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Yes);
			Assert.True(play.Until(() => play.Tree("RolePanel(Clone)/PageRole/Container/Grid/1/lv").Contains("Lv.2")));
			// The role level of 5 allows raising governing from 1 to 2, and the missing book is
			// bought within the same confirmation.
			Assert.Equal(2, PlayerData.playerInfo.governingLevel);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H8_ReputationBoughtOnceADay()
	{
		using (Play play = Start())
		{
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/PageRole");
			play.Click("RolePanel(Clone)/PageRole/Container/Grid/2");
			play.Click("RolePanel(Clone)/PageRole/RoleUP");
			const string page = "RolePanel(Clone)/PageRole/BuyReputationPage/";
			// The second reputation option raises reputation to 20/100 and uses up today's
			// purchase, so the first option turns grey.
			play.Click(page + "Grid/2/BtnBuy2");
			Assert.True(play.Until(() => PlayerData.playerInfo.isBuyDailyReputation));
			Assert.Contains("20/100", play.Tree("RolePanel(Clone)/PageRole/Container/Grid/2/exp"));
			Assert.True(play.Grey(page + "Grid/1/BtnBuy1"));
			play.Click(page + "Grid/1/BtnBuy1");
			play.Refused("today's reputation is bought");
			Assert.Contains("20/100", play.Tree("RolePanel(Clone)/PageRole/Container/Grid/2/exp"));
			play.Click(page + "ButtonClose");
			// Close hides the purchase page's grid.
			Assert.False(play.Shows(page + "Grid"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H9_SkillRaisedThenAllReset()
	{
		// Level 5 and 10 badges give the role enough to raise a skill.
		using (Play play = Start(server => { server.RoleLevel = 5; server.RoleBadges = 10; }))
		{
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/PageSkill");
			play.Click("RolePanel(Clone)/TabBar/skill");
			// Skill rows are named by skill ID; this takes the second configured ID.
			int id = PlayerSkillConfig.ids[1];
			string item = "RolePanel(Clone)/PageSkill/Container/Grid/" + id;
			play.Click(item);
			play.Click("RolePanel(Clone)/PageSkill/SkillUp");
			Assert.True(play.Until(() => play.Tree(item + "/lv").Contains("Lv:1")));
			play.Click("RolePanel(Clone)/PageSkill/SkillReset");
			play.Click(Yes);
			Assert.True(play.Until(() => play.Tree(item + "/lv").Contains("Lv:0")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H10_BuffUsedFromTheBagOrBoughtAndUsed()
	{
		using (Play play = Start())
		{
			const string page = "Statistics(Clone)/BuffPage/";
			Open(play, Res + "ButtonState", page + "Container/Grid/11");
			play.Click("Statistics(Clone)/TabBar/ToggleBuff");
			play.Click(page + "Container/Grid/12");
			play.Click(page + "ButtonOK");
			// Using item 12 drops its count to ×4 and starts its buff's progress bar.
			Assert.True(play.Until(() => play.Tree(page + "Container/Grid/12/num").Contains("\"×4\"")));
			Assert.True(play.Until(() => play.Shows(page + "Container/Grid/12/Progress Bar")));
			// None of item 14 in the bag: buy and use it.
			play.Click(page + "Container/Grid/14");
			play.Click(page + "ButtonOK");
			Assert.Contains("Silicate Boost", play.Tree("AlertPanel(Clone)/Label_Content"));
			// This alert offers Ok rather than Yes.
			play.Click("AlertPanel(Clone)/button_Ok");
			Assert.True(play.Until(() => play.Shows(page + "Container/Grid/14/Progress Bar")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void H11_HelpFromTheCityAndFromAPanelGoesBack()
	{
		using (Play play = Start())
		{
			Open(play, Res + "ButtonHelp", "Help(Clone)/Contents/8");
			play.Click("Help(Clone)/ButtonR");
			Assert.True(play.Shows("Help(Clone)/Contents/9"));
			Assert.False(play.Shows("Help(Clone)/Contents/8"));
			play.Click("Help(Clone)/togShip");
			Assert.True(play.Shows("Help(Clone)/Contents/1"));
			// Host.Execute returns text; for the union tab it starts with "disabled", and the page
			// stays unchanged.
			Assert.StartsWith("disabled", Host.Execute("click Help(Clone)/togUnion"));
			play.Click("Help(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)/AnchorTL")));
			// Back destroys the help panel instead of hiding it.
			Assert.Null(Host.Resolve("Help(Clone)"));

			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/AnchorTL/Button");
			// Help opened from the role panel starts at page 12, and Back returns to the role
			// panel.
			Open(play, "RolePanel(Clone)/AnchorTL/Button", "Help(Clone)/Contents/12");
			play.Click("Help(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("RolePanel(Clone)/PageRole")));
			// The second ship factory shares the first's panel; its help goes back to it.
			SceneManager.LoadToScene(SceneManager.Scenes.ShipFactory2);
			Assert.True(play.Until(() => play.Shows("ShipFactory(Clone)/AnchorTL/Button")));
			Open(play, "ShipFactory(Clone)/AnchorTL/Button", "Help(Clone)/Contents/1");
			play.Click("Help(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("ShipFactory(Clone)")));
			Assert.Equal(SceneManager.Scenes.ShipFactory2, SceneManager.nowScene);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void I1_I2_NoClosesTheDialogUnchangedAndTheToastFadesAway()
	{
		// Badges and level let the first skill be raised, which shows the toast.
		using (Play play = Start(server => { server.RoleBadges = 10; server.RoleLevel = 5; }))
		{
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/PageSkill");
			play.Click("RolePanel(Clone)/PageSkill/SkillUp");
			Assert.True(play.Until(() => Host.Resolve("AutoAlertPrefab(Clone)") != null));
			Assert.Contains("Tactics reached Lv.1!", play.Tree("AutoAlertPrefab(Clone)/Label_Content"));
			// 61 frames after it appeared, the toast has been destroyed.
			play.Frames(61);
			Assert.Null(Host.Resolve("AutoAlertPrefab(Clone)"));

			play.Click("RolePanel(Clone)/PageSkill/SkillReset");
			// The reset question counts the one level raised above.
			Assert.Contains("1 skill levels", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click("AlertPanel(Clone)/button_No");
			play.Frames(20);
			// No closes the alert within 20 frames and leaves the skill at Lv:1.
			Assert.Null(Host.Resolve("AlertPanel(Clone)"));
			Assert.Contains("Lv:1", play.Tree("RolePanel(Clone)/PageSkill/Container/Grid/1/lv"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void I4_SpinnerShowsWhileTheServerListLoads()
	{
		// A bare Play with no ToMainCity stops at the login screen, where the spinner comes and
		// goes.
		using (Play play = new Play())
		{
			Assert.True(play.Until(() => Host.Resolve("Loading(Clone)") != null));
			Assert.True(play.Until(() => Host.Resolve("Loading(Clone)") == null));
			Assert.Contains("label=\"Local Test Server\"", play.Tree("LoginPanel(Clone)"));
		}
	}

	[Fact]
	public void I7_MusicFollowsTheSceneAndClicksSound()
	{
		// Nothing calls SoundManager.Init (GameManager.AccessUpdate has no caller): the switches
		// keep what an earlier run in this process left.
		SoundManager.isMusicOpen = SoundManager.isSoundOpen = true;
		using (Play play = Start())
		{
			AudioSource music = Host.Resolve("Sound").GetComponent<AudioSource>();
			// The main city's background music must already be playing once Start returns.
			Assert.Equal("MainCityBG", music.clip.name);
			Assert.True(music.isPlaying);
			Open(play, Hud + "ButtonRole", "RolePanel(Clone)/PageRole");
			play.Click("RolePanel(Clone)/PageRole/Container/Grid/2");
			AudioSource click = Host.Resolve("UiSound").GetComponent<AudioSource>();
			// Tapping a row plays the click sound on the separate UiSound source.
			Assert.Equal("Menu_Click16", click.clip.name);
			Assert.True(click.isPlaying);
		}
	}

	[Fact]
	public void I8_CarouselCentresTheDraggedItemAndTheBarSnapsToACell()
	{
		using (Play play = Start())
		{
			// The main bar dragged 250 left snaps to a whole cell.
			GameObject bar = Host.Resolve("MainUIPanel(Clone)/AnchorBR/MainBar/panel");
			float x = bar.transform.localPosition.x;
			play.Drag("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonCard", -250, 0);
			play.Frames(2);
			// The bar ends exactly 200 left of where it started, not 250, because it snaps to a
			// cell.
			Assert.Equal(x - 200f, bar.transform.localPosition.x);
			Assert.True(play.Shows("MainUIPanel(Clone)/AnchorBR/MainBar/tsspl"));

			// The item factory's carousel: a finger drags the first item one cell left.
			play.Hit("/Builds/8/model");
			play.Click("MainCityDragPanel(Clone)/bg");
			const string grid = "ItemFactory(Clone)/PageMake/Container/Grid/";
			Assert.True(play.Until(() => play.Shows(grid + "12")));
			play.Frames(60);
			// dragged right past the first item, it springs back to the first
			play.Drag(grid + "11", 200, 0);
			play.Frames(60);
			// Only the centred item shows its CurrBackground, so this marks which item is
			// selected.
			Assert.True(Host.Resolve(grid + "11/CurrBackground").GetComponent<UISprite>().enabled);
			play.Drag(grid + "11", -200, 0);
			play.Frames(60);
			Assert.True(Host.Resolve(grid + "12/CurrBackground").GetComponent<UISprite>().enabled);
			Assert.False(Host.Resolve(grid + "11/CurrBackground").GetComponent<UISprite>().enabled);
			// After the drag, the carousel container rests at x = 200.
			Assert.Equal(200f, Host.Resolve("ItemFactory(Clone)/PageMake/Container").transform.localPosition.x);
			Assert.Empty(Host.exceptions);
		}
	}
}
