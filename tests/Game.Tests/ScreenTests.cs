using System;
using pb;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens and the battle, opened the way the game opens them (SceneManager / WindowsManager
/// and the first commit's panels) with the host driving the frames; the screens that talk to the
/// server are played from the start (Play) against the server stand-in.
/// </summary>
public class ScreenTests
{
	public ScreenTests()
	{
		Host.Reset();
		HurtLabel.Clear();   // the battle's label pools outlive a reset as they outlive a scene
		SkillNameLabel.Clear();
		foreach (string name in new[] { "MainCity", "Map", "WorldMap", "Fight", "Movie", "CommonUIScene" })
			Host.scenes[name] = () => new GameObject("GameDriver").AddComponent<GameDriver>();
		PlayerData.playerInfo = new PlayerInfo { RoleName = "Me", energy = new Energy() };
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Host.Frame();
	}

	static void Click(string path)
	{
		Assert.Equal("", Host.Execute("click " + path));
	}

	/// <summary>A battle of one ship group a side: the left group's one shot leaves the right one with no ships.</summary>
	static BattleContent Battle(bool leftWins)
	{
		BattleContent c = new BattleContent();
		c.teams.Add(new BattleContentTeam { ID = 1, isWin = leftWins });
		c.teams.Add(new BattleContentTeam { ID = 2, isWin = !leftWins });
		c.actors.Add(new BattleContentActor { ID = 11, teamID = 1, LocationIndex = 1, shipCount = 5 });
		c.actors.Add(new BattleContentActor { ID = 21, teamID = 2, LocationIndex = 1, shipCount = 3 });
		BattleContentAction shot = new BattleContentAction { actorID = 11, type = BattleContentActionType.Attack };
		shot.targetIDs.Add(21);
		shot.hits.Add(new BattleContentHit { targetID = 21, hurt = 250, shipCount = 0, type = BattleContentHitType.Hit });
		c.actions.Add(shot);
		return c;
	}

	[Fact]
	public void G17_RankScreenListsTheChosenTabsTopRecords()
	{
		RankInfo power = new RankInfo { type = RankType.COMBAT_POWER_TYPE, myRecord = new PlayerRecord { rank = 3, rankValue = 900 } };
		power.top20Recods.Add(new PlayerRecord { rank = 1, name = "Ace", rankValue = 1500 });
		RankInfo stars = new RankInfo { type = RankType.LEVEL_STAR_TYPE };
		stars.top20Recods.Add(new PlayerRecord { rank = 1, name = "Star", rankValue = 42 });
		PlayerData.playerInfo.rankInfos.Add(power);
		PlayerData.playerInfo.rankInfos.Add(stars);

		SceneManager.LoadToScene(SceneManager.Scenes.Rank);
		Frames(3);
		string list = Host.Tree("RankPanel(Clone)/Container/Grid");
		Assert.Contains("label=\"Ace\"", list);
		Assert.Contains("label=\"900\"", Host.Tree("RankPanel(Clone)/MyRecord"));

		Click("RankPanel(Clone)/TabBar/togLevel");
		list = Host.Tree("RankPanel(Clone)/Container/Grid");
		Assert.Contains("label=\"Star\"", list);
		Assert.DoesNotContain("Ace", list);
	}

	/// <summary>Mail scene: the report row opens the report with its spoils; its replay plays the battle to the loss.</summary>
	[Fact]
	public void G3_E10_ReportMailOpensAndItsReplayPlaysToTheResult()
	{
		ReportInfo report = new ReportInfo { attacker = "Bob", victim = "Me", energy = new Energy { gold = 120 }, battleContent = Battle(false) };
		PlayerData.playerInfo.mailInfos.Add(new MailInfo { uID = 7, subject = "Raid", sender = "Bob", mailContent = new MailContent { type = MailType.Report, reportInfo = report } });

		SceneManager.LoadToScene(SceneManager.Scenes.Mail);
		Frames(3);
		Click("PageReport/Container/Grid/7");
		Assert.Contains("label=\"120\"", Host.Tree("Reportmessage/Message/gold"));

		Click("Reportmessage/Button/BtnReplay");
		Frames(40);
		Assert.Equal("Fight", Application.loadedLevelName);
		Assert.NotNull(Host.Resolve("FightLosePanel(Clone)"));
		Assert.Null(Host.Resolve("FightWinPanel(Clone)"));
	}

	/// <summary>A stage battle: bars for both sides, the hit's damage number, the emptied group's bar gone, the win window back to the map.</summary>
	[Fact]
	public void E9_StageBattlePlaysToTheWinWindow()
	{
		b.BattlePlay.ShowCardBattle(new BattleCardRep { isSucceed = true, battleContent = Battle(true) });
		SceneManager.LoadToScene(SceneManager.Scenes.Fight);
		Frames(3);
		Assert.Equal(2, Host.Tree("BattleWordPanel(Clone)").Split("ShipBarViewer").Length - 1);

		Frames(12);
		Assert.Contains("label=\"5\"", Host.Tree("Left/ChipBar1/ShipBarViewer(Clone)"));
		Assert.Null(Host.Resolve("Right/ChipBar1/ShipBarViewer(Clone)"));
		Assert.Contains("label=\"250\"", Host.Tree("HudLabel(Clone)"));
		Assert.Null(Host.Resolve("FightWinPanel(Clone)"));

		Frames(12);
		Click("FightWinPanel(Clone)/ButtonOK");
		Frames(1);
		Assert.Equal("Map", Application.loadedLevelName);
	}

	[Fact]
	public void G1_ChatSendsTheLineAndShowsItWhenTheServerPassesItOn()
	{
		using (Play play = new Play())
		{
			play.ToMainCity();
			play.Click("MainUIPanel(Clone)/AnchorBL/Chat/ButtonChat");
			play.Type("ChatPanel(Clone)/Input", "hello fleet");
			play.Click("ChatPanel(Clone)/BtnSend");
			Assert.True(play.Until(() => play.Tree("ChatPanel(Clone)/Container/Grid").Contains("hello fleet")));
			Assert.Equal(MessageType.MSG_CHAT_TYPE_ALL_PLAYER, ChatMessageManager.chatMsgs[0].type);
			Assert.Equal("", Host.Resolve("ChatPanel(Clone)/Input").GetComponent<UIInput>().value);
		}
	}

	/// <summary>Mail written to a name (here the player's own) goes out and comes back as new mail in the list.</summary>
	[Fact]
	public void G4_WrittenMailIsSentToTheTargetName()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			MailPanel.targetName = "Nova";
			SceneManager.LoadToScene(SceneManager.Scenes.Mail);
			Assert.True(play.Until(() => play.Tree("MailPanel(Clone)/PageSend/target").Contains("input=\"Nova\"")));
			play.Type("MailPanel(Clone)/PageSend/subject", "Supplies");
			play.Type("MailPanel(Clone)/PageSend/content", "Crystal is on its way");
			play.Click("MailPanel(Clone)/PageSend/BtnSend");
			// the reply empties the page; the new mail fills the list
			Assert.True(play.Until(() => play.Tree("MailPanel(Clone)/PageSend/content").Contains("input=\"\"")));
			Assert.True(play.Until(() => play.Tree("MailPanel(Clone)/PageMail/Container/Grid").Contains("Supplies")));
			Assert.True(play.Shows("MailPanel(Clone)/TabBar/togMail/TIPS"));
		}
	}

	/// <summary>The world map lays the bases round the player; tapping one opens its target card.</summary>
	[Fact]
	public void C7_TappedPlaceOpensItsTargetCard()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			SceneManager.LoadToScene(SceneManager.Scenes.WorldMap);
			Point home = PlayerData.playerInfo.currentPoint;
			string place = "/Places/" + home.x + "_" + home.y;
			Assert.True(play.Until(() => Host.Resolve(place) != null));
			play.Hit(place);
			play.Click("MainCityDragPanel(Clone)/bg");
			Assert.Contains("label=\"Nova\"", play.Tree("WorldMapTargetInfoPanel(Clone)/baseInfo/junxian"));
			Assert.False(play.Shows("WorldMap(Clone)/AnchorBR"));   // the HUD steps aside for the card
		}
	}

	/// <summary>The main centre's upgrade page sends the upgrade and shows its progress once the server starts it.</summary>
	[Fact]
	public void B4_UpgradePageStartsTheUpgrade()
	{
		using (Play play = new Play())
		{
			play.ToMainCity();
			SceneManager.LoadToScene(SceneManager.Scenes.MainCenter);
			Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/ButtonUpgrade")));
			play.Frames(2);
			PlayerData.playerInfo.baseBuildCount = 1;   // one build queue: the stand-in's new record has none
			play.Click("PageUpgrade(Clone)/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("PageUpgrade(Clone)/Progress")));
			Assert.True(BuildApi.GetBuildInfoByID(1).isOperate);
			Assert.False(play.Shows("PageUpgrade(Clone)/ButtonUpgrade"));
			Assert.True(play.Shows("PageUpgrade(Clone)/ButtonSpeedUp"));
		}
	}
}
