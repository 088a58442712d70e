using System.Linq;
using System.Text.RegularExpressions;
using pb;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs F1-F8 from the start: the task book (main line, daily, achievements), the 7-day and 30-day
/// sign-in rewards and the new-player guide, against the server stand-in.
/// </summary>
public class TaskJobTests
{
	const string Quest = "MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonQuest";
	const string Daily = "TaskPanel(Clone)/DailyPage/";

	/// <summary>A started program has no guide step yet (tests that stop short of logging out may leave one).</summary>
	public TaskJobTests() { GuideManager.Clear(); }

	static string Text(string path) { return Host.Resolve(path).GetComponent<UILabel>().text; }

	/// <summary>A new role in the main city with the guide skipped and the week's check-in taken.</summary>
	static void Ready(Play play)
	{
		play.ToMainCity("Nova");
		play.Click("GuideArrowPanel(Clone)/Lnpc/Button");
		play.Click("AlertPanel(Clone)/button_Yes");
		CheckIn(play);
	}

	/// <summary>The week's check-in, once it shows, is taken: the window goes and today's reward is in the bag.</summary>
	static void CheckIn(Play play)
	{
		Assert.True(play.Until(() => play.Shows("Loginreward(Clone)/BtnEnter")));
		int reward = PlayerData.playerInfo.weekRewards.rewardInfo.rewards[0].ID, had = Backpack(reward);
		play.Click("Loginreward(Clone)/BtnEnter");
		Assert.True(play.Until(() => !play.Shows("Loginreward(Clone)") && Backpack(reward) == had + 1));
	}

	/// <summary>Waits until the stand-in's notes hold the line count times, then frames for the program to take the answer.</summary>
	static void Noted(Play play, string line, int count)
	{
		Assert.True(play.Until(() => Regex.Matches(play.Notes(), line).Count == count));
		play.Frames(20);
	}

	static void OpenTaskBook(Play play)
	{
		play.Click(Quest);
		Assert.True(play.Until(() => play.Shows("TaskPanel(Clone)/PlotlinePage/Container/Grid/ROLE_TYPE")));
	}

	static void Yes(Play play, string question)
	{
		Assert.True(play.Until(() => play.Shows("AlertPanel(Clone)")));
		Assert.Equal(question, Text("AlertPanel(Clone)/Label_Content"));
		play.Click("AlertPanel(Clone)/button_Yes");
	}

	/// <summary>Waits for the guide's step drawn: its hint beside the character.</summary>
	static void Step(Play play, int id)
	{
		string label = "GuideArrowPanel(Clone)/" + (GuideCfg.GetGuideData(id).npcDirect == NpcDirect.Left ? "Lnpc" : "Rnpc") + "/Label";
		Assert.True(play.Until(() => GuideManager.nowGuide != null && GuideManager.nowGuide.ID == id
			&& play.Shows(label) && Text(label) == GuideManager.nowGuide.tip));
	}

	static int Backpack(int itemID)
	{
		ItemInfo item = PlayerData.playerInfo.itemsInBackpack.Find(i => i.ID == itemID);
		return item == null ? 0 : item.count;
	}

	[Fact]
	public void F1_TheTaskBookShowsTheTasksTheServerSent()
	{
		using (Play play = new Play())
		{
			Ready(play);
			OpenTaskBook(play);
			Assert.Equal("Make your role", Text("TaskPanel(Clone)/PlotlinePage/Container/Grid/ROLE_TYPE/name"));
			Assert.Equal("Progress: 0/1", Text("TaskPanel(Clone)/PlotlinePage/Container/Grid/BUILD_TYPE/schedule"));
			Assert.Equal("Daily task 5", Text(Daily + "Container/4/name"));
			Assert.Equal(3, TaskManager.achievementTasks.Count);
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// The finished story task comes first and is claimed once; claiming it again is refused, and
	/// the claim after that gives its own reward only.
	/// </summary>
	[Fact]
	public void F2_AMainLineRewardIsClaimedOnce()
	{
		using (Play play = new Play())
		{
			Ready(play);
			OpenTaskBook(play);
			int books = Backpack(31);
			play.Click("TaskPanel(Clone)/PlotlinePage/btnFulfil");
			Assert.True(play.Until(() => play.Shows("TaskPanel(Clone)/Tips")));
			Assert.Equal("Governing Book  ×1", Text("TaskPanel(Clone)/Tips/reward1"));
			Assert.Equal(books + 1, Backpack(31));
			play.Click("TaskPanel(Clone)/Tips/btnOk");
			play.Click("TaskPanel(Clone)/PlotlinePage/btnFulfil");
			Noted(play, "<- PACKET_GET_TASK_REWARD_REQ", 2);
			// the unfinished one (0/1) is grey: its claim is refused and pays nothing
			play.Click("TaskPanel(Clone)/PlotlinePage/Container/Grid/BUILD_TYPE");
			Assert.True(play.Grey("TaskPanel(Clone)/PlotlinePage/btnFulfil"));
			play.Click("TaskPanel(Clone)/PlotlinePage/btnFulfil");
			play.Refused("is not done");
			Assert.False(play.Shows("TaskPanel(Clone)/Tips"));
			Assert.Equal(0, Backpack(1));
			string basic = "TaskPanel(Clone)/AchievementPage/Container/Grid/" + TaskManager.achievementTasks.Find(t => t.achiveType == AchiveType.BASIC_TYPE).uID;
			play.Click(basic + "/finished/BtnGet");
			Assert.True(play.Until(() => Host.Resolve(basic) == null));
			Assert.False(play.Shows("TaskPanel(Clone)/Tips"));
			Assert.Equal(books + 1, Backpack(31));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>Accept a task and finish it for diamonds; accept the done one and claim it; accept one and drop it.</summary>
	[Fact]
	public void F3_DailyTasksAreAcceptedFinishedClaimedAndDropped()
	{
		using (Play play = new Play())
		{
			Ready(play);
			OpenTaskBook(play);
			play.Click(Daily + "Container/2");
			play.Click(Daily + "BtnReceive");
			Assert.True(play.Until(() => play.Shows(Daily + "BtnSpeedUp")));
			Assert.Equal("Progress: 0/1", Text(Daily + "Container/2/schedule"));
			play.Click(Daily + "BtnSpeedUp");
			Yes(play, "Spend 15 diamonds to do it now?");
			Assert.True(play.Until(() => PlayerData.playerInfo.dailyTaskuID == -1));
			Assert.False(play.Shows(Daily + "BtnSpeedUp"));

			play.Click(Daily + "Container/0");
			play.Click(Daily + "BtnReceive");
			Assert.True(play.Until(() => play.Shows(Daily + "BtnFulfil")));
			play.Click(Daily + "BtnFulfil");
			Assert.True(play.Until(() => PlayerData.playerInfo.dailyTaskuID == -1));
			Assert.True(TaskManager.dailyTasks[0].isFinished);

			play.Click(Daily + "Container/4");
			play.Click(Daily + "BtnReceive");
			Assert.True(play.Until(() => play.Shows(Daily + "BtnCanel")));
			play.Click(Daily + "BtnCanel");
			play.Click("AlertPanel(Clone)/button_Yes");
			Assert.True(play.Until(() => play.Shows(Daily + "BtnReceive")));
			Assert.Equal(-1, PlayerData.playerInfo.dailyTaskuID);
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// The first refresh is free; while its countdown runs the next one asks for diamonds, and an
	/// accepted task outlasts it.
	/// </summary>
	[Fact]
	public void F4_TheDailyListIsRefreshedFreeThenForDiamonds()
	{
		using (Play play = new Play())
		{
			Ready(play);
			OpenTaskBook(play);
			long[] before = TaskManager.dailyTasks.Select(t => t.uID).ToArray();
			play.Click(Daily + "BtnRefresh");
			Assert.True(play.Until(() => TaskManager.dailyTasks.All(t => !before.Contains(t.uID))));
			Assert.False(play.Shows("AlertPanel(Clone)"));
			Assert.Equal(play.server.WorkSeconds, TaskManager.time);
			play.Frames(5);
			Assert.Equal("00:01:00", Text(Daily + "Time"));

			play.Click(Daily + "Container/2");
			play.Click(Daily + "BtnReceive");
			Assert.True(play.Until(() => play.Shows(Daily + "BtnSpeedUp")));
			long accepted = PlayerData.playerInfo.dailyTaskuID;
			before = TaskManager.dailyTasks.Select(t => t.uID).ToArray();
			play.Click(Daily + "BtnRefresh");
			Yes(play, "Spend " + BuildApi.GetNeedDiamondBySpeed(TaskManager.time) + " diamonds to do it now?");
			Assert.True(play.Until(() => TaskManager.dailyTasks.Count(t => !before.Contains(t.uID)) == 4));
			Assert.Equal(accepted, TaskManager.dailyTasks[0].uID);   // the accepted task stays, in its place
			Assert.Equal("Progress: 0/1", Text(Daily + "Container/2/schedule"));
			Assert.Equal("Daily task 5", Text(Daily + "Container/4/name"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void F5_AchievementsAreBrowsedByKindAndClaimed()
	{
		using (Play play = new Play())
		{
			Ready(play);
			OpenTaskBook(play);
			string grid = "TaskPanel(Clone)/AchievementPage/Container/Grid/";
			TaskInfo basic = TaskManager.achievementTasks.Find(t => t.achiveType == AchiveType.BASIC_TYPE);
			TaskInfo military = TaskManager.achievementTasks.Find(t => t.achiveType == AchiveType.MILITARY_TYPE);
			Assert.True(play.Shows(grid + basic.uID + "/finished/BtnGet"));
			Assert.False(play.Shows(grid + military.uID));
			TaskInfo glory = TaskManager.achievementTasks.Find(t => t.achiveType == AchiveType.HONOUR_TYPE);
			play.Click("TaskPanel(Clone)/AchievementPage/togMilitary");
			Assert.True(play.Shows(grid + military.uID));
			Assert.False(play.Shows(grid + basic.uID));
			// The tabs are one choice: Glory after Military shows Glory only.
			play.Click("TaskPanel(Clone)/AchievementPage/togGlory");
			Assert.True(play.Shows(grid + glory.uID));
			Assert.False(play.Shows(grid + military.uID));
			play.Click("TaskPanel(Clone)/AchievementPage/togBase");
			play.Click(grid + basic.uID + "/finished/BtnGet");
			Assert.True(play.Until(() => Host.Resolve(grid + basic.uID) == null));
			Assert.Equal("1/100", Text("TaskPanel(Clone)/AchievementPage/num"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>The week's check-in shows by itself; taken, its reward is in the bag and it is not offered again.</summary>
	[Fact]
	public void F6_TheWeeksCheckInIsTakenOnce()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Assert.False(play.Shows("Loginreward(Clone)"));   // not during the guide
			play.Click("GuideArrowPanel(Clone)/Lnpc/Button");
			play.Click("AlertPanel(Clone)/button_Yes");
			Assert.True(play.Until(() => play.Shows("Loginreward(Clone)")));
			Assert.Equal("Check-in day 1 of this week.", Text("Loginreward(Clone)/checktime"));
			Assert.Equal("Gold Boost", Text("Loginreward(Clone)/0/Label"));
			CheckIn(play);
			OpenTaskBook(play);
			play.Click("TaskPanel(Clone)/AnchorTR/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)")));
			play.Frames(5);
			Assert.False(play.Shows("Loginreward(Clone)"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// The login button opens the month's rewards; today's is taken into the bag, a second tap on it
	/// is refused, and it is then offered no more.
	/// </summary>
	[Fact]
	public void F7_TodaysLoginRewardIsTakenOnce()
	{
		using (Play play = new Play())
		{
			Ready(play);
			play.Click("MainUIPanel(Clone)/AnchorTR/RightTips/Grid/ButtonLogin");
			Assert.True(play.Until(() => play.Shows("DailyRewardPanel(Clone)/Group/0/CanGet")));
			int reward = PlayerData.playerInfo.dailyReward.rewardInfos[0].rewards[0].ID, had = Backpack(reward);
			play.Click("DailyRewardPanel(Clone)/Group/0");
			Assert.True(play.Until(() => PlayerData.playerInfo.dailyReward.count == 1 && Backpack(reward) == had + 1));
			Assert.False(play.Shows("DailyRewardPanel(Clone)/Group/0/CanGet"));
			Assert.Equal(1f, Host.Resolve("DailyRewardPanel(Clone)/Group/0/Sprite").GetComponent<UISprite>().alpha);
			play.Click("DailyRewardPanel(Clone)/Group/0");
			Noted(play, "-> PACKET_GET_30REWARD_REP", 2);
			Assert.Equal("Signed in 1 days in a row.", Text("DailyRewardPanel(Clone)/ContinuousNumber"));
			Assert.Equal(had + 1, Backpack(reward));
			play.Click("DailyRewardPanel(Clone)/ButtonClose");
			play.Frames(2);
			play.Click("MainUIPanel(Clone)/AnchorTR/RightTips/Grid/ButtonLogin");
			Assert.True(play.Until(() => play.Shows("DailyRewardPanel(Clone)")));
			Assert.False(play.Shows("DailyRewardPanel(Clone)/Group/0/CanGet"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// Each tap leads to the guide's next step; a framed step passes the tap on to the button it
	/// frames (the task book opens, the reward is claimed); the last step ends it and the check-in follows.
	/// </summary>
	[Fact]
	public void F8_TheGuideLeadsANewPlayerStepByStep()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Step(play, 10);
			play.Click("GuideArrowPanel(Clone)/bg");
			Step(play, 20);
			Assert.Equal(20, PlayerData.playerInfo.nowPlayerGuideID);
			Assert.True(play.Shows("GuideArrowPanel(Clone)/CityBorder/20"));
			play.Click("GuideArrowPanel(Clone)/bg");
			Step(play, 400);
			Assert.True(play.Shows("GuideArrowPanel(Clone)/Arrow"));
			play.Click("GuideArrowPanel(Clone)/bg");   // a framed step takes only a tap on its frame
			Assert.Equal(400, GuideManager.nowGuide.ID);
			play.Click("GuideArrowPanel(Clone)/border");
			Step(play, 410);
			Assert.True(play.Shows("TaskPanel(Clone)"));
			int books = Backpack(31);
			play.Click("GuideArrowPanel(Clone)/border");
			Assert.True(play.Until(() => play.Shows("TaskPanel(Clone)/Tips")));
			Assert.Equal(books + 1, Backpack(31));
			Step(play, 420);
			play.Click("GuideArrowPanel(Clone)/border");
			Step(play, 30);
			play.Click("GuideArrowPanel(Clone)/CityBorder/30");
			Assert.True(play.Until(() => play.Shows("Loginreward(Clone)")));
			Assert.Null(GuideManager.nowGuide);
			Assert.Equal(-1, PlayerData.playerInfo.nowPlayerGuideID);
			Assert.False(play.Shows("DontClickAnythingPanel(Clone)"));
			Assert.Empty(Host.exceptions);
		}
	}
}
