using System;
using System.Threading;
using pb;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens and the battle, opened the way the game opens them (SceneManager / WindowsManager
/// and the first commit's panels) with the host driving the frames; the screens that talk to the
/// server run from the start against the server stand-in on free ports.
/// </summary>
public class ScreenTests : IDisposable
{
	static readonly string[] driverScenes = { "Login", "MainCity", "Map", "WorldMap", "Diggings", "Fight", "SceneLoading", "Movie", "CommonUIScene" };

	readonly GameServer.Server server = new GameServer.Server(0, 0);

	public ScreenTests()
	{
		NetService.Close();
		Messenger.Clear();
		Host.Reset();
		HurtLabel.Clear();   // the battle's label pools outlive a reset as they outlive a scene
		SkillNameLabel.Clear();
		foreach (string name in driverScenes)
			Host.scenes[name] = () => new GameObject("GameDriver").AddComponent<GameDriver>();
		PlayerData.playerInfo = new PlayerInfo { RoleName = "Me", energy = new Energy() };
	}

	/// <summary>
	/// Ends the screens as a scene change does, so that their OnDestroy unhooks them from the
	/// game's static events before the next test.
	/// </summary>
	public void Dispose()
	{
		if (UIManager.rootTransForm) UnityEngine.Object.Destroy(UIManager.rootTransForm.gameObject);
		Host.scenes["Empty"] = () => { };
		Application.LoadLevel("Empty");
		Host.Frame();
		NetService.Close();
		Messenger.Clear();
		server.Stop();
	}

	/// <summary>From the first scene: log in with a new account, make the role, watch the opening up to the main city.</summary>
	void EnterMainCity()
	{
		server.Start();
		Global.serverListUrl = "http://127.0.0.1:" + server.HttpPort + "/";
		Host.scenes["AssetUpdate"] = () => new GameObject("AssetUpdateLevel").AddComponent<AssetUpdateLevel>();
		Host.LoadFirstScene("AssetUpdate");
		Assert.True(Until(() => Host.Resolve("UIRoot/LoginPanel(Clone)") != null));
		Click("UIRoot/LoginPanel(Clone)/ButtonName");
		Type("UIRoot/accountPanel(Clone)/InputAccount", "pilot");
		Type("UIRoot/accountPanel(Clone)/InputPassword", "pw");
		Click("UIRoot/accountPanel(Clone)/ButtonLogin");
		Assert.True(Until(() => Host.Resolve("UIRoot/CreationRole(Clone)") != null));
		Type("UIRoot/CreationRole(Clone)/Input", "Nova");
		Click("UIRoot/CreationRole(Clone)/ButtonOK");
		Assert.True(Until(() => SceneManager.nowScene == SceneManager.Scenes.MainCity && MainUi.instance != null));
	}

	/// <summary>Runs frames, with real time for the network, until the condition holds (10 s at most).</summary>
	static bool Until(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done())
		{
			if (DateTime.Now > end) return false;
			Host.Frame();
			Thread.Sleep(2);
		}
		return true;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Host.Frame();
	}

	static void Click(string path)
	{
		Assert.Equal("", Host.Execute("click " + path));
	}

	static void Type(string path, string text)
	{
		Assert.Equal("", Host.Execute("type " + path + " " + text));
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
		EnterMainCity();
		Click("MainUIPanel(Clone)/AnchorBL/Chat/ButtonChat");
		Type("UIRoot/ChatPanel(Clone)/Input", "hello fleet");
		Click("UIRoot/ChatPanel(Clone)/BtnSend");
		Assert.True(Until(() => Host.Tree("UIRoot/ChatPanel(Clone)/Container/Grid").Contains("hello fleet")));
		Assert.Equal(MessageType.MSG_CHAT_TYPE_ALL_PLAYER, ChatMessageManager.chatMsgs[0].type);
		Assert.Equal("", Host.Resolve("UIRoot/ChatPanel(Clone)/Input").GetComponent<UIInput>().value);
	}

	/// <summary>The world map lays the bases round the player; tapping one opens its target card.</summary>
	[Fact]
	public void C7_TappedPlaceOpensItsTargetCard()
	{
		EnterMainCity();
		SceneManager.LoadToScene(SceneManager.Scenes.WorldMap);
		Point home = PlayerData.playerInfo.currentPoint;
		string place = "/Places/" + home.x + "_" + home.y;
		Assert.True(Until(() => Host.Resolve(place) != null));
		Assert.Equal("", Host.Execute("hit " + place));
		Click("MainCityDragPanel(Clone)/bg");
		Assert.Contains("label=\"" + PlayerData.playerInfo.RoleName + "\"", Host.Tree("UIRoot/WorldMapTargetInfoPanel(Clone)/baseInfo/junxian"));
		Assert.False(Host.Resolve("UIRoot/WorldMap(Clone)/AnchorBR").activeSelf);   // the HUD steps aside for the card
	}

	/// <summary>The main centre's upgrade page sends the upgrade and shows its progress once the server starts it.</summary>
	[Fact]
	public void B4_UpgradePageStartsTheUpgrade()
	{
		EnterMainCity();
		SceneManager.LoadToScene(SceneManager.Scenes.MainCenter);
		Assert.True(Until(() => Host.Resolve("PageUpgrade(Clone)/ButtonUpgrade") != null));
		Frames(2);
		PlayerData.playerInfo.baseBuildCount = 1;   // one build queue: the stand-in's new record has none
		Click("PageUpgrade(Clone)/ButtonUpgrade");
		Assert.True(Until(() => Host.Resolve("PageUpgrade(Clone)/Progress").activeSelf));
		Assert.True(BuildApi.GetBuildInfoByID(1).isOperate);
		Assert.False(Host.Resolve("PageUpgrade(Clone)/ButtonUpgrade").activeSelf);
		Assert.True(Host.Resolve("PageUpgrade(Clone)/ButtonSpeedUp").activeSelf);
	}
}
