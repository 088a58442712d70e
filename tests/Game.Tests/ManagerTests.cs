/*
 * Tests the build, world-map, formation and stage managers with the test acting as the server: a
 * TcpListener on a free loopback port accepts the program's NetService connection, Read decodes
 * each request and checks its packet id, and Reply writes a framed answer. Replies take effect
 * only once Pump has run NetService.Update, and timers fire only through Tick, so tests go Tick,
 * Read, Reply, Pump in that order. The constructor and Dispose clear the static managers and
 * player data between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// BuildManager, WorldMapManager, FormationDeployManager, BuildApi and CardApi. Packets go over a
/// real socket: the test plays the server on a TcpListener.
/// </summary>
public class ManagerTests : IDisposable
{
	readonly TcpListener listener;
	readonly TcpClient peer;
	readonly NetworkStream stream;

	public ManagerTests()
	{
		// The managers and PlayerData are static, so each test starts by clearing them and giving
		// the player a new empty PlayerInfo.
		UnityEngine.Host.Reset();
		TimerManager.Clear();
		Messenger.Clear();
		PlayerData.playerInfo = new pb.PlayerInfo();
		// Port 0 lets the system pick a free port, which is then handed to NetService.Init.
		listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		NetService.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		// AcceptTcpClient blocks until the program's connection arrives, so Init must already have
		// started connecting.
		peer = listener.AcceptTcpClient();
		stream = peer.GetStream();
		// A read that gets no frame fails after 5 seconds instead of hanging the test.
		stream.ReadTimeout = 5000;
		Pump(() => false, 100);
	}

	public void Dispose()
	{
		// Timers and messages are cleared again so nothing set up here fires into the next test.
		NetService.Close();
		peer.Close();
		listener.Stop();
		TimerManager.Clear();
		Messenger.Clear();
	}

	/// <summary>
	/// Polls every 5 ms until done holds or ms pass; it returns quietly on timeout, so callers
	/// assert afterwards.
	/// </summary>
	static void Pump(Func<bool> done, int ms = 5000)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (!done() && DateTime.Now < end)
		{
			NetService.Update();
			Thread.Sleep(5);
		}
	}

	/// <summary>
	/// One second of game time: the first Update takes in new timers, the next fires them.
	/// </summary>
	static void Tick()
	{
		TimerManager.Update(0f);
		TimerManager.Update(1f);
	}

	/// <summary>
	/// Blocks up to the 5-second ReadTimeout for one frame, fails on a different packet id, and
	/// decodes the body as T.
	/// </summary>
	T Read<T>(PacketID expected)
	{
		byte[] body;
		pb.Header header = Wire.Read(stream, out body);
		Assert.Equal(expected, (PacketID)header.packetID);
		return Wire.Decode<T>(body);
	}

	void Reply(PacketID id, object body)
	{
		byte[] frame = Wire.Frame(id, body);
		stream.Write(frame, 0, frame.Length);
	}

	[Fact]
	public void BuildUpgradeTimer_AtZeroSendsFinishRequest_ReplyCompletesTheBuildBar()
	{
		// One second left out of 4 while operating, so a single Tick ends the upgrade.
		pb.BuildInfo center = new pb.BuildInfo { ID = 1, uID = 11, level = 2, isOperate = true, updateLeftTime = 1, totalUpgradeTime = 4 };
		PlayerData.playerInfo.buildInfos.Add(center);
		BuildManager.initBuilds();
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("BuildBar"));
		BuildBar bar = go.AddComponent<BuildBar>();
		bar.init(1, new GameObject("center").transform);
		GameObject goBar = go.transform.Find("ProgressBar").gameObject;
		Assert.True(goBar.activeSelf);

		// After the Tick: 0 seconds left, the bar full at 1, and a finish request carrying uID 11
		// and ID 1.
		Tick();
		Assert.Equal(0, center.updateLeftTime);
		Assert.Equal(1f, goBar.GetComponent<UIProgressBar>().value);
		pb.BuildOperateReq req = Read<pb.BuildOperateReq>(PacketID.PACKET_BUILD_OP_FINISH_REQ);
		Assert.Equal(11, req.uID);
		Assert.Equal(1, req.ID);

		Reply(PacketID.PACKET_BUILD_OP_FINISH_REP, new pb.BuildOperateCompleteRep { isSuccess = true, buildInfo = new pb.BuildInfo { ID = 1, uID = 11, level = 3 } });
		Pump(() => BuildManager.operateBuilds.Count == 0);
		Assert.Empty(BuildManager.operateBuilds);
		Assert.False(goBar.activeSelf);
		Assert.Equal("3", go.transform.Find("Label").GetComponent<UILabel>().text);
	}
	[Fact]
	public void SpeedUpCost_OneDiamondPerStartedMinute()
	{
		// Whole minutes rounded up: 0 s costs 0, 1 and 60 s cost 1, 61 s costs 2, and a building
		// with 121 s left costs 3.
		Assert.Equal(0, BuildApi.GetNeedDiamondBySpeed(0));
		Assert.Equal(1, BuildApi.GetNeedDiamondBySpeed(1));
		Assert.Equal(1, BuildApi.GetNeedDiamondBySpeed(60));
		Assert.Equal(2, BuildApi.GetNeedDiamondBySpeed(61));
		Assert.Equal(3, BuildApi.GetNeedDiamondBySpeed(new pb.BuildInfo { updateLeftTime = 121 }));
	}

	[Fact]
	public void FleetTime_EachLegEndsThroughTheServer_FleetHomeReturnsItsShips()
	{
		pb.WarshipTeamInfo team = new pb.WarshipTeamInfo { uID = 5, status = pb.WarshipTeamStatus.MARCH, leftTime = 1, totalTime = 10, point = new pb.Point { x = 3, y = 4 } };
		PlayerData.playerInfo.warshipTeamInfos.Add(team);
		PlayerData.playerInfo.warShipsIsHave.Add(new pb.WarShipInfo { ID = 3, count = 1 });
		List<long> over = new List<long>();
		// onTimeOver is a static event; the handler is removed in finally so it outlives neither a
		// passing nor a failing test.
		WorldMapManager.OnTimeOver record = uid => over.Add(uid);
		WorldMapManager.onTimeOver += record;
		try
		{
			WorldMapManager.InitWarshipTeamTimer();
			Tick();
			Assert.Equal(5, Read<pb.WTSpeedUpOrInwardReq>(PacketID.PACKET_WT_FINISH_REQ).uID);

			// The march ends in gathering: the fleet stays and its new time runs.
			pb.WarshipTeamInfo gather = new pb.WarshipTeamInfo { uID = 5, status = pb.WarshipTeamStatus.GATHER, leftTime = 1, totalTime = 1, point = team.point };
			Reply(PacketID.PACKET_WT_FINISH_REP, new pb.WTSpeedUpOrInwardRep { isSuccess = true, warshipTeamInfo = gather });
			Pump(() => over.Count == 1);
			Assert.Equal(new long[] { 5 }, over);
			// The lookup by point returns the list entry itself, now in GATHER.
			Assert.Same(PlayerData.playerInfo.warshipTeamInfos[0], WorldMapManager.GetWarshipTeamInfoByPoint(new pb.Point { x = 3, y = 4 }));
			Assert.Equal(pb.WarshipTeamStatus.GATHER, WorldMapManager.GetWarshipTeamInfoByUid(5).status);
			// The gather leg has its own 1-second time, so the next Tick sends a second finish
			// request.
			Tick();
			Assert.Equal(5, Read<pb.WTSpeedUpOrInwardReq>(PacketID.PACKET_WT_FINISH_REQ).uID);

			// Home: the fleet leaves the list, its ships are back, the damaged ones await repair.
			pb.WarshipTeamInfo end = new pb.WarshipTeamInfo { uID = 5, status = pb.WarshipTeamStatus.END, point = team.point };
			end.formationInfos.Add(new pb.FormationInfo { loc = 1, shipID = 3, shipCount = 4 });
			pb.WTSpeedUpOrInwardRep rep = new pb.WTSpeedUpOrInwardRep { isSuccess = true, warshipTeamInfo = end };
			rep.warshipRepairInfo.Add(new pb.WarshipRepairInfo { uID = 9, ID = 3, count = 2 });
			// The END reply brings 4 ships of kind 3 home, 1 + 4 = 5, and one repair entry.
			Reply(PacketID.PACKET_WT_FINISH_REP, rep);
			Pump(() => over.Count == 2);
			Assert.Equal(new long[] { 5, 5 }, over);
			Assert.Empty(PlayerData.playerInfo.warshipTeamInfos);
			Assert.Equal(5, PlayerData.playerInfo.warShipsIsHave[0].count);
			Assert.Single(PlayerData.playerInfo.warshipRepairInfo);
		}
		finally
		{
			WorldMapManager.onTimeOver -= record;
		}
	}

	[Fact]
	public void Formation_RemainingShipsAndAutoMaxUpToTheTroopLimit()
	{
		// The per-slot limit here is 30, leadTroops 25 plus otherTroops 5, as the max split below
		// shows.
		PlayerData.playerInfo.leadTroops = 25;
		PlayerData.playerInfo.otherTroops = 5;
		PlayerData.playerInfo.warShipsIsHave.Add(new pb.WarShipInfo { ID = 1, count = 50 });
		PlayerData.playerInfo.warShipsIsHave.Add(new pb.WarShipInfo { ID = 2, count = 10 });
		PlayerData.playerInfo.motherShipInfos.Add(new pb.MotherShipInfo { ID = 8, status = pb.MotherShipStatus.Prodution });
		PlayerData.playerInfo.motherShipInfos.Add(new pb.MotherShipInfo { ID = 7, status = pb.MotherShipStatus.Have });
		FormationDeployManager.InitMotherShipUseInfo();
		FormationDeployManager.init();

		FormationDeployManager.AddFormationInfo(new pb.FormationInfo { loc = 1, shipID = 1, shipCount = 20 });
		FormationDeployManager.AddFormationInfo(new pb.FormationInfo { loc = 2, shipID = 2, shipCount = 10 });
		// With 20 of kind 1 and all 10 of kind 2 placed, 30 of kind 1 remain, kind 2 drops out,
		// and the owned count stays 50.
		List<pb.WarShipInfo> remain = FormationDeployManager.GetRemainShips();
		Assert.Single(remain);
		Assert.Equal(30, remain[0].count);
		Assert.Equal(50, PlayerData.playerInfo.warShipsIsHave[0].count);

		// The max replaces the formation: 50 of kind 1 split 30 and 20 over slots 1 and 2, kind
		// 2's 10 go to slot 3, and only the built mothership, ID 7, takes slot 7.
		List<pb.FormationInfo> max = FormationDeployManager.GetMaxInfos();
		Assert.Equal(new[] { "1:1x30", "2:1x20", "3:2x10", "7:7x1" }, max.ConvertAll(f => f.loc + ":" + f.shipID + "x" + f.shipCount).ToArray());

		// Marking the formation used takes all 50 of kind 1 and the only built mothership, so
		// after init nothing remains.
		FormationDeployManager.AddUsedShipInfo(FormationDeployManager.GetNowIndes());
		Assert.Equal(0, PlayerData.playerInfo.warShipsIsHave[0].count);
		Assert.Empty(FormationDeployManager.GetMotherShipInfos());
		FormationDeployManager.init();
		Assert.Empty(FormationDeployManager.GetRemainShips());
	}
	[Fact]
	public void CardApi_WonStagesAndTheNextAreOpen_StarsAddUpByChapter()
	{
		GameController.Awake();
		// Stage ids are taken in CardsConfig order; the test treats that order as the unlock
		// order.
		int first = CardsConfig.ids[0], second = CardsConfig.ids[1], third = CardsConfig.ids[2];
		Assert.True(CardApi.GetCardIsOpen(first));
		Assert.False(CardApi.GetCardIsOpen(second));

		PlayerData.playerInfo.cards.Add(new pb.Card { ID = first, Score = 3 });
		PlayerData.playerInfo.cards.Add(new pb.Card { ID = second, Score = 2 });
		// Won stages stay open and the stage after the last won one opens: the third is open, the
		// fourth is not.
		Assert.True(CardApi.GetCardIsOpen(first));
		Assert.True(CardApi.GetCardIsOpen(third));
		Assert.False(CardApi.GetCardIsOpen(CardsConfig.ids[3]));
		Assert.Equal(2, CardApi.GetCardStarsCount(second));
		Assert.Equal(0, CardApi.GetCardStarsCount(third));
		// The first two stages share a chapter: 3 + 2 = 5 stars.
		Assert.Equal(5, CardApi.GetChapterStarsCount(CardsConfig.GetChaptersByID(first)));
	}
}
