/*
 * Drives the game client end to end through chat, mail, friends, guild and ranking flows. Each
 * test opens a Play session, brings Nova to the main city, and acts through UI paths with Click,
 * Type and Sees. Other clients on the same play.server take the second roles by sending and
 * receiving packets directly. Checks read both the client's shared state (PlayerData.playerInfo
 * through Me, ChatMessageManager, GuildManager) and the packets those clients receive, so one
 * assertion can cover both ends of a round trip. Helpers such as RaidAndOpenReport, Found, Create
 * and JoinBobs set up a precondition and leave the screen where the caller expects it. Every test
 * except G14_MemberWithoutTheRightCannotKick ends by requiring Host.exceptions to be empty.
 */
using System;
using pb;
using static PacketID;
using UnityEngine;
using Xunit;

/// <summary>
/// Chat, mail, friends, guild and ranking (jobs G1-G17) played from the start. Where a job needs a
/// second player, a second client logs in to the same server and makes its role the normal way.
/// </summary>
public class SocialJobTests
{
	/// <summary>
	/// Path prefixes that the tests join to child names. Bar is the main bar's button panel, and Ok
	/// is the confirm button of the alert that several actions raise and that the tests press each
	/// time.
	/// </summary>
	const string Bar = "MainUIPanel(Clone)/AnchorBR/MainBar/panel/", Mail = "MailPanel(Clone)/", Chat = "ChatPanel(Clone)/", Ok = "AlertPanel(Clone)/button_Ok";
	/// <summary>
	/// The getter reads PlayerData.playerInfo on every use rather than caching it, so after Relogin
	/// the tests see whatever object PlayerData then holds.
	/// </summary>
	static PlayerInfo Me { get { return PlayerData.playerInfo; } }

	/// <summary>
	/// Fails with the path itself as the message when play.Until gives false for Shows(path). It is
	/// used where a panel comes up after a click or a packet.
	/// </summary>
	static void Sees(Play play, string path) { Assert.True(play.Until(() => play.Shows(path)), path); }

	[Fact]
	public void G1_ChatFromTheCityAndWhisperReachTheOtherPlayer()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			// Bob's client is created before Nova reaches the city, so it is there to receive the
			// chat line sent below.
			play.ToMainCity("Nova");
			play.Click("MainUIPanel(Clone)/AnchorBL/Chat/ButtonChat");
			Sees(play, Chat + "BtnSend");
			play.Type(Chat + "Input", "hello all");
			play.Click(Chat + "BtnSend");
			// The city line is checked in three places: the packet Bob gets, the chat panel's
			// grid, and the small chat label in the main UI's bottom-left anchor.
			Assert.Equal("hello all", bob.Receive<MessageInfo>(PACKET_CHAT_SEND_REP).messageContent.msg);
			Assert.True(play.Until(() => play.Tree(Chat + "Container/Grid").Contains("hello all")));
			Assert.Contains("hello all", play.Tree("MainUIPanel(Clone)/AnchorBL/Chat/Label"));
			// an empty line is not sent
			int lines = ChatMessageManager.chatMsgs.Count;
			play.Click(Chat + "BtnSend");
			// Thirty frames give a reply time to arrive before the count is compared with the one
			// taken before the click.
			play.Frames(30);
			Assert.Equal(lines, ChatMessageManager.chatMsgs.Count);
			play.Click(Chat + "BtnClose");
			// Bob whispers through a raw chat request that names the recipient only by Nova's
			// name. The line is then looked for in the main UI label, since the chat panel has
			// been closed.
			bob.Send(PACKET_CHAT_SEND_REQ, new MessageInfo { type = MessageType.MSG_CHAT_TYPE_WHISPER, recipient = new ChaterInfo { name = "Nova" },
				messageContent = new MessageContent { contentType = MessageContentType.MSG_CONTENT_TYPE_STR, msg = "psst" } });
			Assert.True(play.Until(() => play.Tree("MainUIPanel(Clone)/AnchorBL/Chat/Label").Contains("psst")));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>Bob's fleet reaches Nova's base: each gets a report; Nova then opens the mail scene on it.</summary>
	static long RaidAndOpenReport(Play play, Other bob)
	{
		// Bob attacks the point Nova stands on. The reply's warship team uID is what the finish
		// request names next.
		bob.Send(PACKET_WORLDMAP_ATTACK_REQ, new PlaceAttackReq { point = Me.currentPoint });
		long team = bob.Receive<WTSpeedUpOrInwardRep>(PACKET_WORLDMAP_ATTACK_REP).warshipTeamInfo.uID;
		bob.Send(PACKET_WT_FINISH_REQ, new WTSpeedUpOrInwardReq { uID = team });
		// Bob's finish reply carries his own copy of the outcome, which must be typed as a Report
		// mail.
		Assert.Equal(MailType.Report, bob.Receive<WTSpeedUpOrInwardRep>(PACKET_WT_FINISH_REP).mailInfo.mailContent.type);
		// Nova's copy must be her only mail, so index 0 below is that report. A caller that
		// already holds mail would time out here.
		Assert.True(play.Until(() => Me.mailInfos.Count == 1));
		long uid = Me.mailInfos[0].uID;
		play.Click(Bar + "ButtonMail");
		// Report rows in the grid are named by mail uID, so the path is built from the uid just
		// read. The uid is returned so callers can find or delete the same row.
		Sees(play, Mail + "PageReport/Container/Grid/" + uid);
		play.Click(Mail + "PageReport/Container/Grid/" + uid);
		Assert.True(play.Shows(Mail + "PageReport/Reportmessage"));
		return uid;
	}

	[Fact]
	public void G3_ReportMailArrivesIsReadAndDeleted()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			long uid = RaidAndOpenReport(play, bob);
			// The report text names the attacker, and opening the report cleared isNew on Nova's
			// copy.
			Assert.Contains("Bob", play.Tree(Mail + "PageReport/Reportmessage/Message/content"));
			Assert.False(Me.mailInfos[0].isNew);
			play.Click(Mail + "PageReport/Reportmessage/Button/BtnClose");
			// The report is closed before the row's own delete button is pressed. The wait
			// requires both the mail list and the grid row to be gone.
			play.Click(Mail + "PageReport/Container/Grid/" + uid + "/BtnDelMail");
			Assert.True(play.Until(() => Me.mailInfos.Count == 0 && !play.Shows(Mail + "PageReport/Container/Grid/" + uid)));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G2_G5_ReportSharedToChatThenCounterAttacked()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			RaidAndOpenReport(play, bob);
			// BtnFriend shares the open report into chat. The newest chatMsgs entry must carry
			// that report with Bob as attacker.
			play.Click(Mail + "PageReport/Reportmessage/Button/BtnFriend");
			Assert.Equal("Bob", ChatMessageManager.chatMsgs[ChatMessageManager.chatMsgs.Count - 1].messageContent.reportInfo.attacker);
			// G5: the counter-attack is fired at Bob's base and its report reaches Bob
			play.server.WorkSeconds = 1;
			play.Click(Mail + "PageReport/Reportmessage/Button/BtnFire");
			Sees(play, "Formation(Clone)/PageDeploy/ButtonMax");
			play.Frames(2);
			play.Click("Formation(Clone)/PageDeploy/ButtonMax");
			play.Click("Formation(Clone)/PageDeploy/ButtonFire");
			// A second mail in Nova's list, after the raid report, and Bob's new mail naming Nova
			// as attacker, show that the counter-attack landed.
			Assert.True(play.Until(() => Me.mailInfos.Count == 2));
			Assert.Equal("Nova", bob.Receive<MailInfo>(PACKET_NEW_MAIL).mailContent.reportInfo.attacker);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G4_MailToAPlayerIsReceivedAndAnswered()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			play.Click(Bar + "ButtonMail");
			Sees(play, Mail + "PageSend/BtnSend");
			// no recipient: nothing is sent (the server would refuse it with "no role named")
			play.Type(Mail + "PageSend/content", "hi there");
			play.Click(Mail + "PageSend/BtnSend");
			play.Frames(30);
			// Host.Tree(null) is searched as a whole, so the text is caught wherever it might
			// appear.
			Assert.DoesNotContain("no role named", Host.Tree(null));
			// The content typed earlier stays in its field; only target and subject are added, and
			// Bob's mail must carry that same content with Nova as sender.
			play.Type(Mail + "PageSend/target", "Bob");
			play.Type(Mail + "PageSend/subject", "Hello");
			play.Click(Mail + "PageSend/BtnSend");
			MailInfo got = bob.Receive<MailInfo>(PACKET_NEW_MAIL);
			Assert.Equal("hi there", got.mailContent.message);
			Assert.Equal("Nova", got.sender);
			// After the send, the target field is empty, which the tree dump shows as an empty
			// input attribute.
			Assert.True(play.Until(() => play.Tree(Mail + "PageSend/target").Contains("input=\"\"")));
			// Bob's answer is a raw send request addressed by name. Its arrival is seen as Nova's
			// mail count reaching one, with the mail tab's TIPS dot lit.
			bob.Send(PACKET_SEND_MAIL_REQ, new MailInfo { recipient = "Nova", subject = "Re", mailContent = new MailContent { type = MailType.Mail, message = "back" } });
			Assert.True(play.Until(() => Me.mailInfos.Count == 1));
			long uid = Me.mailInfos[0].uID;
			Assert.True(play.Shows(Mail + "TabBar/togMail/TIPS"));
			// Opening the mail shows its text and hides the tab's dot. Reply then fills the send
			// page's target with the sender's name.
			play.Click(Mail + "PageMail/Container/Grid/" + uid);
			Assert.Contains("back", play.Tree(Mail + "PageMail/Mailmessage/content"));
			Assert.False(play.Shows(Mail + "TabBar/togMail/TIPS"));
			play.Click(Mail + "PageMail/Mailmessage/BtnReply");
			Assert.Contains("input=\"Bob\"", play.Tree(Mail + "PageSend/target"));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>The role screen's friend tab, with the named player added through the add field (OK on the question).</summary>
	static void AddByName(Play play, string name)
	{
		play.Type("PageFriend/add/inputName", name);
		play.Click("PageFriend/add/select");
		// Ok answers the question that the add raises. Callers then wait for the new row rather
		// than for the alert to close.
		play.Click(Ok);
	}

	static void OpenFriends(Play play)
	{
		play.Click("ButtonRole");
		Sees(play, "RolePanel(Clone)/TabBar/friend");
		play.Click("RolePanel(Clone)/TabBar/friend");
		Assert.True(play.Shows("PageFriend/add/select"));
	}

	[Fact]
	public void G6_FriendAndBlacklistAddedByName()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		using (Other eve = new Other(play.server, "Eve"))
		{
			play.ToMainCity("Nova");
			OpenFriends(play);
			// an empty name is refused with a message
			play.Click("PageFriend/add/select");
			// The refusal is matched against LangConfig key L0027, so the check follows whatever
			// the language table holds for it.
			Assert.Contains(LangConfig.GetString("L0027"), play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Ok);
			AddByName(play, "Bob");
			// Friend and blacklist rows are named by player ID, taken from each Other's info.
			Sees(play, "PageFriend/FriendContainer/Grid/" + bob.info.PlayerID);
			// The Hate tab holds the blacklist. An add made from it stores the entry with isBlack
			// set, as the Find on Eve confirms.
			play.Click("PageFriend/TabBar/Hate");
			AddByName(play, "Eve");
			Sees(play, "PageFriend/HateContainer/Grid/" + eve.info.PlayerID);
			Assert.True(Me.friendInfos.Find(f => f.name == "Eve").isBlack);
			// G4: mail to a friend
			play.Click("PageFriend/TabBar/Friend");
			// Selecting Bob's row and then the mail button must open the send page with Bob
			// already in the target field.
			play.Click("PageFriend/FriendContainer/Grid/" + bob.info.PlayerID);
			play.Click("PageFriend/mail");
			Assert.True(play.Until(() => play.Shows(Mail + "PageSend/target") && play.Tree(Mail + "PageSend/target").Contains("input=\"Bob\"")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G7_FriendMovedToBlacklistBackAndRemoved()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			OpenFriends(play);
			AddByName(play, "Bob");
			string row = "PageFriend/FriendContainer/Grid/" + bob.info.PlayerID;
			Sees(play, row);
			// No row chosen: the greyed buttons still answer, with the page's own message.
			Assert.True(play.Grey("PageFriend/toblack"));
			play.Click("PageFriend/toblack");
			// The alert text is matched literally, exactly as the page writes it.
			Assert.Contains("please choise item!", play.Tree("AlertPanel(Clone)/Label_Content"));
			play.Click(Ok);
			// With the row chosen, toblack and its confirm move Bob from the friend grid to the
			// hate grid.
			play.Click(row);
			play.Click("PageFriend/toblack");
			play.Click(Ok);
			Sees(play, "PageFriend/HateContainer/Grid/" + bob.info.PlayerID);
			play.Click("PageFriend/TabBar/Hate");
			play.Click("PageFriend/HateContainer/Grid/" + bob.info.PlayerID);
			play.Click("PageFriend/fromblack");
			play.Click(Ok);
			// Bob is the only entry, so friendInfos[0] is his, and isBlack turning false is the
			// move back.
			Assert.True(play.Until(() => !Me.friendInfos[0].isBlack));
			play.Click("PageFriend/TabBar/Friend");
			play.Click(row);
			// G1: a whisper from the friend list
			play.Click("PageFriend/chat");
			Sees(play, Chat + "BtnSend");
			play.Type(Chat + "Input", "just you");
			play.Click(Chat + "BtnSend");
			Assert.Equal(MessageType.MSG_CHAT_TYPE_WHISPER, bob.Receive<MessageInfo>(PACKET_CHAT_SEND_REP).type);
			play.Click(Chat + "BtnClose");
			// The row chosen before the chat is still the selection, so remove and OK act on Bob.
			// Both the list entry and the resolved row must be gone.
			play.Click("PageFriend/remove");
			play.Click(Ok);
			Assert.True(play.Until(() => Me.friendInfos.Count == 0 && Host.Resolve(row) == null));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>
	/// Guild screen prefixes: Joinbefore is the one opened while Nova is in no guild, Joinafter the
	/// one opened once she is in one.
	/// </summary>
	const string Before = "GuildPanel(Clone)/Joinbefore/", After = "GuildPanel(Clone)/Joinafter/";

	static InGuildRep Found(Other leader, string name)
	{
		// Another client creates its guild by a raw request. The reply is received before
		// returning, so the guild exists by the time Nova looks for it.
		leader.Send(PACKET_GUILD_CREATE_REQ, new GuildAddSearchReq { name = name });
		return leader.Receive<InGuildRep>(PACKET_GUILD_CREATE_REP);
	}

	static void OpenGuild(Play play, string shown)
	{
		play.Click("MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonGuild");
		// shown names the child panel expected for Nova's current state. Two frames pass after it
		// appears before the caller acts.
		Sees(play, "GuildPanel(Clone)/" + shown);
		play.Frames(2);
	}

	static void Create(Play play, string name)
	{
		// Goes through the found page and returns only once Joinafter's home page shows, so
		// callers start on the new guild's home.
		OpenGuild(play, "Joinbefore");
		play.Type(Before + "FoundPage/inputName", name);
		play.Click(Before + "FoundPage/found");
		Sees(play, After + "HomePage");
	}

	[Fact]
	public void G10_G12_GuildCreatedItsNoticeEditedAndAnEmptyNameRefused()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			OpenGuild(play, "Joinbefore");
			// Found is pressed with the name empty. The refusal text must appear, the found page
			// stay open, and isInGuild stay false.
			play.Click(Before + "FoundPage/found");
			Assert.True(play.Until(() => Host.Tree(null).Contains("the name is taken or empty")));
			Assert.True(play.Shows(Before + "FoundPage"));
			Assert.False(Me.isInGuild);
			play.Type(Before + "FoundPage/inputName", "Stars");
			play.Click(Before + "FoundPage/found");
			Sees(play, After + "HomePage");
			Assert.Contains("Stars", play.Tree(After + "HomePage/Name"));
			// G12: the leader edits the notice
			// the placeholder prefab's tips start shown (the real prefab's are hidden): the first click hides them
			play.Click(After + "HomePage/Notice");
			play.Click(After + "HomePage/Notice");
			// Both fields are filled before OK, and the home page's description must then show the
			// announcement.
			play.Type(After + "HomePage/NoticesetTips/Announcement", "Meet at noon");
			play.Type(After + "HomePage/NoticesetTips/Introduction", "Friendly");
			play.Click(After + "HomePage/NoticesetTips/OK");
			Assert.True(play.Until(() => play.Tree(After + "HomePage/LabelDescription").Contains("Meet at noon")));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G9_GuildPagedSearchedAppliedToAndCancelled()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		using (Other eve = new Other(play.server, "Eve"))
		{
			// Eve's guild is made first and Bob's second. With GuildPageSize 1, the first page
			// lists Eves and the next one Bobs, which is what the checks below assert.
			Found(eve, "Eves");
			Found(bob, "Bobs");
			play.server.GuildPageSize = 1;
			play.ToMainCity("Nova");
			OpenGuild(play, "Joinbefore");
			// help, and back to the guild
			play.Click("GuildPanel(Clone)/AnchorTL/Button");
			Sees(play, "Help(Clone)/AnchorTR/Button");
			play.Click("Help(Clone)/AnchorTR/Button");
			Sees(play, Before + "GuildPage");
			Assert.Contains("Eves", play.Tree(Before + "GuildPage/GuildList/0"));
			play.Click(Before + "GuildPage/ButtonR");
			Assert.True(play.Until(() => play.Tree(Before + "GuildPage/GuildList/0").Contains("Bobs")));
			// Searching by name turns the one-row list back to that guild.
			play.Type(Before + "GuildPage/add/inputName", "Eves");
			play.Click(Before + "GuildPage/add/select");
			Assert.True(play.Until(() => play.Tree(Before + "GuildPage/GuildList/0").Contains("Eves")));
			play.Click(Before + "GuildPage/GuildList/0");
			// Applying marks the row with isApply, and Eve's request list then names Nova. Cancel
			// must remove both the mark and the request.
			play.Click(Before + "Tips/Apply");
			Sees(play, Before + "GuildPage/GuildList/0/isApply");
			// The request list is asked for with a null payload.
			eve.Send(PACKET_GUILD_MEMBER_REQUEST_LIST_REQ, null);
			Assert.Equal("Nova", eve.Receive<GuildMemberList>(PACKET_GUILD_MEMBER_REQUEST_LIST_REP).guildMemberInfo[0].name);
			play.Click(Before + "GuildPage/GuildList/0");
			play.Click(Before + "Tips/Cancel");
			Assert.True(play.Until(() => !play.Shows(Before + "GuildPage/GuildList/0/isApply")));
			eve.Send(PACKET_GUILD_MEMBER_REQUEST_LIST_REQ, null);
			Assert.Empty(eve.Receive<GuildMemberList>(PACKET_GUILD_MEMBER_REQUEST_LIST_REP).guildMemberInfo);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G11_InvitationRefusedThenAccepted()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		using (Other eve = new Other(play.server, "Eve"))
		{
			Found(bob, "Bobs");
			Found(eve, "Eves");
			play.server.GuildPageSize = 1;
			play.ToMainCity("Nova");
			long nova = Me.PlayerID;
			// Both leaders invite Nova by player ID while she is in the city. Their replies are
			// read but not checked.
			bob.Send(PACKET_GUILD_MEMBER_INVITE_REQ, new GuildMemberInfo { uID = nova });
			bob.Receive<CommonRep>(PACKET_GUILD_MEMBER_INVITE_REP);
			eve.Send(PACKET_GUILD_MEMBER_INVITE_REQ, new GuildMemberInfo { uID = nova });
			eve.Receive<CommonRep>(PACKET_GUILD_MEMBER_INVITE_REP);
			// invitations are fetched at login: Nova comes back
			play.Relogin();
			OpenGuild(play, "Joinbefore");
			// one invitation a page: Eve's is on the second
			play.Click(Before + "InvitePage/ButtonR");
			Assert.True(play.Until(() => play.Tree(Before + "InvitePage/Grid").Contains("Eves")));
			// Rejecting the only row on page two empties that page, while page one still holds
			// Bob's invitation.
			play.Click(Before + "InvitePage/Grid/0");
			play.Click(Before + "Tips/Reject");
			Assert.True(play.Until(() => Host.Resolve(Before + "InvitePage/Grid/0") == null));
			play.Click(Before + "InvitePage/ButtonL");
			Assert.True(play.Until(() => play.Tree(Before + "InvitePage/Grid").Contains("Bobs")));
			play.Click(Before + "InvitePage/Grid/0");
			// Agreeing joins Bobs, so the screen turns to Joinafter's home page showing that name.
			play.Click(Before + "Tips/Agree");
			Sees(play, After + "HomePage");
			Assert.Contains("Bobs", play.Tree(After + "HomePage/Name"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G13_LeaderDismissesOnlyWithTheKeyword()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Create(play, "Stars");
			// Two clicks, as with the notice in the G10 test, come before the keyword tips are
			// used.
			play.Click(After + "HomePage/Dismiss");
			play.Click(After + "HomePage/Dismiss");
			play.Type(After + "HomePage/DismissTips/Keyword", "Dismiss");
			play.Click(After + "HomePage/DismissTips/ok");
			// The first keyword must be refused with the L0119 text, which is matched with its
			// quotes escaped the way the tree dump writes them. The lower-case keyword then
			// dismisses the guild and returns Nova to the city, out of any guild.
			Assert.True(play.Until(() => Host.Tree(null).Contains(LangConfig.GetString("L0119").Replace("\"", "\\\""))));
			play.Type(After + "HomePage/DismissTips/Keyword", "dismiss");
			play.Click(After + "HomePage/DismissTips/ok");
			Assert.True(play.Until(() => SceneManager.nowScene == SceneManager.Scenes.MainCity && !Me.isInGuild));
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>Nova applies to Bob's guild from the search, and Bob agrees.</summary>
	static void JoinBobs(Play play, Other bob)
	{
		OpenGuild(play, "Joinbefore");
		play.Type(Before + "GuildPage/add/inputName", "Bobs");
		play.Click(Before + "GuildPage/add/select");
		Assert.True(play.Until(() => play.Tree(Before + "GuildPage/GuildList/0").Contains("Bobs")));
		play.Click(Before + "GuildPage/GuildList/0");
		play.Click(Before + "Tips/Apply");
		// Bob agrees only after the Tips panel has closed on Nova's side.
		Assert.True(play.Until(() => !play.Shows(Before + "Tips")));
		// Bob's agree reply is not read; the switch to Joinafter's home page is what the helper
		// waits on.
		bob.Send(PACKET_GUILD_MEMBER_REQUEST_AGREED_REQ, new GuildMemberInfo { uID = Me.PlayerID });
		Sees(play, After + "HomePage");
	}

	[Fact]
	public void G13_MemberLeaves()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			Found(bob, "Bobs");
			play.ToMainCity("Nova");
			JoinBobs(play, bob);
			// Exit must bring Nova back to the city out of any guild, and Bob's member list must
			// then hold a single entry.
			play.Click(After + "HomePage/Exit");
			Assert.True(play.Until(() => SceneManager.nowScene == SceneManager.Scenes.MainCity && !Me.isInGuild));
			bob.Send(PACKET_GUILD_MEMBER_INFO_REQ, null);
			Assert.Single(bob.Receive<InGuildRep>(PACKET_GUILD_MEMBER_INFO_REP).memberInfos);
			Assert.Empty(Host.exceptions);
		}
	}

	/// <summary>G8: an invitation waiting at login lights the guild's red dot; the open guild screen turns when Nova is taken in and when she is kicked.</summary>
	[Fact]
	public void G8_GuildStateLightsTheDotAndTurnsTheOpenScreen()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			Found(bob, "Bobs");
			play.ToMainCity("Nova");
			// There is no dot before any invitation. After Bob's invite and a relogin, the guild
			// button's TIPS dot must show.
			Assert.False(play.Shows(Bar + "ButtonGuild/TIPS"));
			bob.Send(PACKET_GUILD_MEMBER_INVITE_REQ, new GuildMemberInfo { uID = Me.PlayerID });
			bob.Receive<CommonRep>(PACKET_GUILD_MEMBER_INVITE_REP);
			play.Relogin();
			Sees(play, Bar + "ButtonGuild/TIPS");
			JoinBobs(play, bob);
			// Bob kicks Nova while her guild screen is open. The screen must turn back to the
			// Joinbefore guild page and drop the home page.
			bob.Send(PACKET_GUILD_KICK_REQ, new GuildMemberInfo { uID = Me.PlayerID });
			Sees(play, Before + "GuildPage");
			Assert.False(play.Shows(After + "HomePage"));
			Assert.Empty(Host.exceptions);
		}
	}

	const string Members = After + "MemberPage/";

	/// <summary>Leaves the guild screen for the city and opens it again (lists are asked for when it opens).</summary>
	static void ReopenGuild(Play play)
	{
		// The top-right button leaves the guild screen. Because Joinafter is expected on return,
		// callers must already be in a guild.
		play.Click("GuildPanel(Clone)/AnchorTR/Button");
		Sees(play, Bar + "ButtonGuild");
		play.Frames(5);
		OpenGuild(play, "Joinafter");
	}

	[Fact]
	public void G15_G14_LeaderInvitesAMemberAppointsMessagesAndKicksIt()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			Create(play, "Stars");
			// G15: the roles in no guild are offered; Bob is invited
			play.Click(Members + "InvitePage/Refresh");
			Assert.True(play.Until(() => play.Tree(Members + "InvitePage/Container/Grid").Contains("Bob")));
			play.Click(Members + "InvitePage/Container/Grid/0");
			play.Click(Members + "InvitePage/Invite");
			// invite starts as null and is taken from Bob's first invitation page. Its guildinfo
			// is what Bob sends back as his agreement.
			GuildInviteInfo invite = null;
			bob.Send(PACKET_INVITE_PAGE_TURN_REQ, new PageTurnReq { currPage = 1 });
			invite = bob.Receive<GuildInviteList>(PACKET_INVITE_PAGE_TURN_REP).guildInvites[0];
			Assert.Equal("Nova", invite.inviter);
			bob.Send(PACKET_GUILD_AGREED_REQ, invite.guildinfo);
			Assert.True(bob.Receive<InGuildRep>(PACKET_GUILD_AGREED_REP).isSuccess);
			// G14 (the member list is fetched at login): Bob's row, made an elite, whispered and kicked
			play.Relogin();
			OpenGuild(play, "Joinafter");
			string row = Members + "ExistingPage/Container/Grid/" + bob.info.PlayerID;
			Sees(play, row);
			play.Click(row);
			play.Click(Members + "ExistingPage/Tips/Button2");
			// Each pass of the wait sends Bob's member-info request again, until his job reads 2.
			// The call passes 100 as Until's second argument.
			Assert.True(play.Until(() =>
			{
				bob.Send(PACKET_GUILD_MEMBER_INFO_REQ, null);
				return bob.Receive<InGuildRep>(PACKET_GUILD_MEMBER_INFO_REP).memberInfos.Find(m => m.name == "Bob").job == 2;
			}, 100));
			// an elite has no right to kick: Bob's kick of the leader is refused
			bob.Send(PACKET_GUILD_KICK_REQ, new GuildMemberInfo { uID = Me.PlayerID });
			// Bob's own kick reply must report failure.
			Assert.False(bob.Receive<CommonRep>(PACKET_GUILD_KICK_REP).isSuccess);
			// PM on the member card that is still open sends chat to Bob, and his copy arrives as
			// a whisper.
			play.Click(Members + "ExistingPage/Tips/PM");
			Sees(play, Chat + "BtnSend");
			play.Type(Chat + "Input", "welcome");
			play.Click(Chat + "BtnSend");
			Assert.Equal(MessageType.MSG_CHAT_TYPE_WHISPER, bob.Receive<MessageInfo>(PACKET_CHAT_SEND_REP).type);
			play.Click(Chat + "BtnClose");
			// the leader's own card: its grey kick is refused, and he stays
			string mine = Members + "ExistingPage/Container/Grid/" + Me.PlayerID;
			play.Click(mine);
			Assert.True(play.Grey(Members + "ExistingPage/Tips/Kick"));
			play.Click(Members + "ExistingPage/Tips/Kick");
			// play.Refused is given the reason text, and the leader's own row must still be shown
			// afterwards.
			play.Refused("the leader does not kick himself");
			Assert.True(play.Shows(mine));
			play.Click(row);
			play.Click(Members + "ExistingPage/Tips/Kick");
			// The real kick removes Bob's row. His next member-info request then gets a server
			// error whose msgID is that request's ID.
			Assert.True(play.Until(() => Host.Resolve(row) == null));
			bob.Send(PACKET_GUILD_MEMBER_INFO_REQ, null);
			Assert.Equal((int)PACKET_GUILD_MEMBER_INFO_REQ, bob.Receive<Error>(PACKET_SERVER_ERROR).msgID);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G14_MemberWithoutTheRightCannotKick()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			Found(bob, "Bobs");
			play.ToMainCity("Nova");
			JoinBobs(play, bob);
			string row = Members + "ExistingPage/Container/Grid/" + bob.info.PlayerID;
			Sees(play, row);
			play.Click(row);
			// greyed, the kick still goes out: the server refuses it
			Assert.True(play.Grey(Members + "ExistingPage/Tips/Kick"));
			play.Click(Members + "ExistingPage/Tips/Kick");
			// The wait looks for the kick reply in play.Notes(), and two more frames pass before
			// the row is checked again.
			Assert.True(play.Until(() => play.Notes().Contains("-> PACKET_GUILD_KICK_REP")));
			play.Frames(2);
			Assert.True(play.Shows(row));
			bob.Send(PACKET_GUILD_MEMBER_INFO_REQ, null);
			// Two members are still on the server, so the kick changed nothing there.
			Assert.Equal(2, bob.Receive<InGuildRep>(PACKET_GUILD_MEMBER_INFO_REP).memberInfos.Count);
		}
	}

	[Fact]
	public void G16_LeaderRefusesConsentsAndDeniesJoinRequests()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		using (Other eve = new Other(play.server, "Eve"))
		using (Other max = new Other(play.server, "Max"))
		{
			play.ToMainCity("Nova");
			Create(play, "Stars");
			// Bob, Eve and Max each apply with the client's copy of the guild info. The clicks
			// below treat rows 0, 1 and 2 as their requests, with row 0 as Bob's.
			foreach (Other o in new[] { bob, eve, max })
			{
				o.Send(PACKET_GUILD_APPLY_REQ, GuildManager.GuildInfo);
				o.Receive<CommonRep>(PACKET_GUILD_APPLY_REP);
			}
			// The screen is left and reopened with all three applications waiting, and the Request
			// tab must show its TIPS dot.
			ReopenGuild(play);
			Sees(play, Members + "RequestPage/Container/Grid/2");
			Assert.True(play.Shows(Members + "Request/TIPS"));
			play.Click(Members + "RequestPage/Container/Grid/1");
			play.Click(Members + "RequestPage/Refuse");
			Assert.True(play.Until(() => !play.Shows(Members + "RequestPage/Container/Grid/1")));
			play.Click(Members + "RequestPage/Container/Grid/0");
			play.Click(Members + "RequestPage/Consent");
			Sees(play, Members + "ExistingPage/Container/Grid/" + bob.info.PlayerID);
			// Row 2 is chosen for the consent that must be refused with the L0120 text once the
			// member limit equals the count.
			play.Click(Members + "RequestPage/Container/Grid/2");
			// a full guild takes no one (the stand-in's guild holds 30: the client's copy is filled)
			GuildManager.GuildInfo.memlimit = GuildManager.GuildInfo.memnum;
			play.Click(Members + "RequestPage/Consent");
			Assert.True(play.Until(() => Host.Tree(null).Contains(LangConfig.GetString("L0120"))));
			// DenyAll clears the rest: RequestPage/Tips shows, the tab's dot goes, and Max is in
			// no guild, so his member-info request returns a server error.
			play.Click(Members + "RequestPage/DenyAll");
			Assert.True(play.Until(() => play.Shows(Members + "RequestPage/Tips") && !play.Shows(Members + "Request/TIPS")));
			max.Send(PACKET_GUILD_MEMBER_INFO_REQ, null);
			Assert.Equal((int)PACKET_GUILD_MEMBER_INFO_REQ, max.Receive<Error>(PACKET_SERVER_ERROR).msgID);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G4_GuildMailFromTheGuildHome()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			Create(play, "Stars");
			// The home page's Mail button opens the send page targeted at AllGuildMember. Nova is
			// the guild's only member, so she receives the guild mail herself.
			play.Click(After + "HomePage/Mail");
			Assert.True(play.Until(() => play.Shows(Mail + "PageSend/target") && play.Tree(Mail + "PageSend/target").Contains("AllGuildMember")));
			play.Type(Mail + "PageSend/content", "all hands");
			play.Click(Mail + "PageSend/BtnSend");
			Assert.True(play.Until(() => Me.mailInfos.Count == 1));
			Assert.Equal("all hands", Me.mailInfos[0].mailContent.message);
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G17_RankingsFromTheStart()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		{
			play.ToMainCity("Nova");
			// Bob only logged in, yet the grid must reach index 2 and name both players.
			play.Click(Bar + "ButtonRank");
			Sees(play, "RankPanel(Clone)/Container/Grid/2");
			Assert.Contains("Bob", play.Tree("RankPanel(Clone)/Container/Grid"));
			Assert.Contains("Nova", play.Tree("RankPanel(Clone)/Container/Grid"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void G11_InvitationAcceptedAfterJoiningElsewhereIsRefused()
	{
		using (Play play = new Play())
		using (Other bob = new Other(play.server, "Bob"))
		using (Other eve = new Other(play.server, "Eve"))
		{
			Found(eve, "Eves");
			Found(bob, "Bobs");
			play.ToMainCity("Nova");
			bob.Send(PACKET_GUILD_MEMBER_INVITE_REQ, new GuildMemberInfo { uID = Me.PlayerID });
			bob.Receive<CommonRep>(PACKET_GUILD_MEMBER_INVITE_REP);
			play.Relogin();
			OpenGuild(play, "Joinbefore");
			// Row 0 of the guild list is Eves, the guild founded first. Nova applies there, then
			// selects Bob's invitation on the invite page.
			play.Click(Before + "GuildPage/GuildList/0");
			play.Click(Before + "Tips/Apply");
			Sees(play, Before + "GuildPage/GuildList/0/isApply");
			play.Click(Before + "InvitePage/Grid/0");
			// Eve takes Nova in while Bob's invitation is still on the screen
			eve.Send(PACKET_GUILD_MEMBER_REQUEST_AGREED_REQ, new GuildMemberInfo { uID = Me.PlayerID });
			eve.Receive<GuildMemberInfo>(PACKET_GUILD_MEMBER_REQUEST_AGREED_REP);
			// Agreeing to Bob's invitation after Eve has taken Nova in leaves her in Eves. Bob's
			// guild must still hold a single member.
			play.Click(Before + "Tips/Agree");
			Assert.True(play.Until(() => play.Shows(After + "HomePage") && play.Tree(After + "HomePage/Name").Contains("Eves")));
			bob.Send(PACKET_GUILD_MEMBER_INFO_REQ, null);
			Assert.Single(bob.Receive<InGuildRep>(PACKET_GUILD_MEMBER_INFO_REP).memberInfos);
			Assert.Empty(Host.exceptions);
		}
	}
}
