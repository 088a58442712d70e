using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// Getting in (jobs A1-A12, K1-K5): the program as Player joins it (first scene AssetUpdateLevel,
/// a GameDriver in every scene) against the server stand-in on free ports, the host driving frames.
/// </summary>
public class LoginTests : IDisposable
{
	readonly GameServer.Server server = new GameServer.Server(0, 0);

	public LoginTests()
	{
		server.Start();
	}

	public void Dispose()
	{
		// The connection is closed first, so no packet reaches a listener while the screens are
		// torn down.
		NetService.Close();
		// The screens go as in the engine, their OnDestroy taking their listeners with them.
		if (UIManager.rootTransForm)
			UnityEngine.Object.Destroy(UIManager.rootTransForm.gameObject);
		// Unity's Destroy only takes effect at the end of a frame, so this frame is what actually
		// runs the screens' OnDestroy.
		Host.Frame();
		TimerManager.Clear();
		Messenger.Clear();
		server.Stop();
	}

	// ---- driving the program ----

	void Boot(string listUrl = null, Action before = null)
	{
		// Boot can run twice in one test (EnterMainCity), so it resets the connection and
		// listeners left by the earlier start.
		NetService.Close();
		// Nulling the handle lets A4_AnEmptyPasswordIsRefusedBeforeConnecting prove that no
		// connection was opened.
		NetService.tcpHandle = null;
		Messenger.Clear();
		Host.Reset();
		// Clearing the list means A1 reads the list freshly fetched by this start.
		LoginData.serverJsonData = null;
		Global.loginServerTime = 0;
		// The hook runs after the reset and before Start, so it can seed values the login panel
		// reads, such as the last account name in A2.
		if (before != null) before();
		Player.Start(listUrl ?? "http://127.0.0.1:" + server.HttpPort + "/", "127.0.0.1");
		// The result is not asserted here; if the panel never appears, the next Find or Click
		// fails instead.
		Until(() => Find("UIRoot/LoginPanel(Clone)") != null);
	}

	/// Runs frames (with real time for the network) until the condition holds.
	static bool Until(Func<bool> done)
	{
		// The deadline is 10 seconds of wall time rather than a frame count, since replies arrive
		// on real socket time. Callers wrap the false result in Assert.True.
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done())
		{
			if (DateTime.Now > end) return false;
			Host.Frame();
			// The short sleep gives the network threads time between frames.
			Thread.Sleep(2);
		}
		return true;
	}

	static GameObject Find(string path) { return Host.Resolve(path); }
	/// <summary>
	/// Host.Execute returns "" on success, so any other text is its message and shows up in the
	/// failed assert.
	/// </summary>
	static void Click(string path) { Assert.Equal("", Host.Execute("click " + path)); }
	static void Type(string path, string text) { Assert.Equal("", Host.Execute("type " + path + " " + text)); }
	static string Label(string path) { return Find(path).GetComponent<UILabel>().text; }

	static string AutoAlertText()
	{
		GameObject alert = Find("UIRoot/AutoAlertPrefab(Clone)");
		// Returns null while no alert is shown, which lets Until wait on it.
		return alert == null ? null : alert.GetComponent<AutoAlert>().content;
	}

	/// The role window, once started (it starts with a random name).
	static void UntilCreationRole()
	{
		Assert.True(Until(() => Find("UIRoot/CreationRole(Clone)") != null));
		// One more frame lets the window finish starting, so text typed afterwards is not replaced
		// by its random name.
		Host.Frame();
	}

	void AccountLogin(string account, string password)
	{
		// Opens the account panel from the login panel. A4's empty-password test repeats these
		// steps without the password.
		Click("UIRoot/LoginPanel(Clone)/ButtonName");
		Type("UIRoot/accountPanel(Clone)/InputAccount", account);
		Type("UIRoot/accountPanel(Clone)/InputPassword", password);
		Click("UIRoot/accountPanel(Clone)/ButtonLogin");
	}

	/// A new account makes its role and comes back: the main city.
	void EnterMainCity()
	{
		// The first boot makes the role on a new account and reaches the opening battle. The
		// second boot logs the same account in, finds the role and lands in the main city.
		Boot();
		AccountLogin("pilot", "pw");
		UntilCreationRole();
		Type("UIRoot/CreationRole(Clone)/Input", "Nova");
		Click("UIRoot/CreationRole(Clone)/ButtonOK");
		Assert.True(Until(() => SceneManager.nowScene == SceneManager.Scenes.Fight));
		Boot();
		AccountLogin("pilot", "pw");
		Assert.True(Until(() => SceneManager.nowScene == SceneManager.Scenes.MainCity && Find("UIRoot/MainUIPanel(Clone)") != null));
	}

	// ---- A: login and start ----

	[Fact]
	public void A1_StartFetchesTheServerListAndOpensLogin()
	{
		Boot();
		Assert.Equal(SceneManager.Scenes.Login, SceneManager.nowScene);
		Assert.Equal(server.TcpPort, (int)LoginData.serverJsonData[0]["ServerPort"]);
		Assert.NotNull(Find("/GameDriver"));
	}

	[Fact]
	public void A2_LoginPanelShowsTheServerAndTheLastAccount()
	{
		Boot(null, () => LocalDataer.accountName = "pilot");
		Assert.True(Until(() => Label("UIRoot/LoginPanel(Clone)/ButtonServer/Label") == server.ServerName));
		Assert.Equal("pilot", Label("UIRoot/LoginPanel(Clone)/ButtonName/Label"));
	}

	[Fact]
	public void A3_QuickLoginSignsInAGuestThroughTheSdk()
	{
		Boot();
		// Tapping the background is the quick, guest login.
		Click("UIRoot/LoginPanel(Clone)/bg");
		UntilCreationRole();
		Assert.True(LocalDataer.isGuestLogin);
		Assert.True(LocalDataer.isLogined);
	}

	[Fact]
	public void A4_AccountLoginOfANewAccountOpensRoleCreation()
	{
		Boot();
		AccountLogin("pilot", "pw");
		UntilCreationRole();
		Assert.False(LocalDataer.isGuestLogin);
		Assert.Equal("pilot", LocalDataer.accountName);
		// The password goes to the server only, never to the device's preferences.
		Assert.Null(LocalDataer.accountPassword);
	}

	[Fact]
	public void A4_AnEmptyPasswordIsRefusedBeforeConnecting()
	{
		Boot();
		Click("UIRoot/LoginPanel(Clone)/ButtonName");
		Type("UIRoot/accountPanel(Clone)/InputAccount", "pilot");
		Click("UIRoot/accountPanel(Clone)/ButtonLogin");
		Assert.Equal(LangConfig.GetString("L0002"), Label("UIRoot/AlertPanel(Clone)/Label_Content"));
		// Boot nulled the handle, so null here means the refusal came before any connect.
		Assert.Null(NetService.tcpHandle);
	}

	[Fact]
	public void A4_K4_AWrongPasswordShowsTheServersError()
	{
		Boot();
		AccountLogin("pilot", "pw");
		UntilCreationRole();
		// Closing role creation leaves the account panel open for the retry below.
		Click("UIRoot/CreationRole(Clone)/ButtonClose");
		// The flag is reset by hand, so the final assert sees only the effect of the wrong
		// password.
		LocalDataer.isLogined = false;
		Type("UIRoot/accountPanel(Clone)/InputPassword", "nope");
		Click("UIRoot/accountPanel(Clone)/ButtonLogin");
		Assert.True(Until(() => AutoAlertText() != null));
		Assert.Equal("wrong password", AutoAlertText());
		Assert.False(LocalDataer.isLogined);
		Assert.Null(Find("UIRoot/CreationRole(Clone)"));
	}

	[Fact]
	public void A5_FindPasswordOpensFromTheAccountPanelAndGoesBack()
	{
		Boot();
		Click("UIRoot/LoginPanel(Clone)/ButtonName");
		Click("UIRoot/accountPanel(Clone)/ButtonForget");
		Assert.Null(Find("UIRoot/accountPanel(Clone)"));
		Click("UIRoot/FindPassword(Clone)/ButtonClose");
		Assert.NotNull(Find("UIRoot/accountPanel(Clone)"));
		Assert.Null(Find("UIRoot/FindPassword(Clone)"));
	}

	[Fact]
	public void A6_ChooseServerListsEveryServerAndLogsInToTheChosenOne()
	{
		string list = "[{\"ServerName\": \"Old\", \"Version\": \"1.10\", \"ServerIP\": \"127.0.0.1\", \"ServerPort\": 1},"
			+ "{\"ServerName\": \"New\", \"Version\": \"1.10\", \"ServerIP\": \"127.0.0.1\", \"ServerPort\": " + server.TcpPort + "}]";
		using (HttpListener http = ServeText(list, out string url))
		{
			Boot(url);
			Click("UIRoot/LoginPanel(Clone)/ButtonServer");
			Assert.True(Until(() => Find("UIRoot/ChooseServer(Clone)/ServerList/Grid/Item(Clone)") != null));
			Assert.Equal("New", Label("UIRoot/ChooseServer(Clone)/ServerList/Grid/Item(Clone)/Label"));
			// The servers are one choice: ticking the second unticks the first; a second tap keeps it.
			Click("UIRoot/ChooseServer(Clone)/ServerList/Grid/Item(Clone)");
			Click("UIRoot/ChooseServer(Clone)/ServerList/Grid/Item(Clone)");
			Click("UIRoot/ChooseServer(Clone)/ButtonOK");
			Assert.True(Until(() => Find("UIRoot/LoginPanel(Clone)") != null));
			Assert.True(Until(() => Label("UIRoot/LoginPanel(Clone)/ButtonServer/Label") == "New"));
			Click("UIRoot/LoginPanel(Clone)/bg");
			UntilCreationRole();
		}
	}

	static HttpListener ServeText(string text, out string url)
	{
		// Binding port 0 gets a free port from the OS. The probe is then stopped so the
		// HttpListener can take that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		HttpListener http = new HttpListener();
		http.Prefixes.Add(url);
		http.Start();
		// Every request gets the same body. When the using block disposes the listener, GetContext
		// throws and the empty catch ends the loop. IsBackground keeps the thread from holding the
		// test process open.
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext c = http.GetContext();
					byte[] body = Encoding.UTF8.GetBytes(text);
					c.Response.OutputStream.Write(body, 0, body.Length);
					c.Response.Close();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
		return http;
	}

	[Fact]
	public void A7_CreateRoleWithARandomNameGoesToTheOpeningBattle()
	{
		Boot();
		Click("UIRoot/LoginPanel(Clone)/bg");
		UntilCreationRole();
		// Clearing the input means the name can only come from ButtonRand.
		Type("UIRoot/CreationRole(Clone)/Input", "");
		Click("UIRoot/CreationRole(Clone)/ButtonRand");
		string name = Find("UIRoot/CreationRole(Clone)/Input").GetComponent<UIInput>().value;
		Assert.False(string.IsNullOrEmpty(name));
		Click("UIRoot/CreationRole(Clone)/ButtonOK");
		Assert.True(Until(() => SceneManager.nowScene == SceneManager.Scenes.Fight));
		Assert.Equal(name, PlayerData.playerInfo.RoleName);
	}

	[Fact]
	public void A7_ATooLongOrTakenNameIsRefusedAndOkTakesAnother()
	{
		using (Other bob = new Other(server, "Bob"))
		{
			Boot();
			Click("UIRoot/LoginPanel(Clone)/bg");
			UntilCreationRole();
			// A name this long is refused on the device with the L0118 alert, before any request
			// is sent.
			Type("UIRoot/CreationRole(Clone)/Input", "Commander Nova");
			Click("UIRoot/CreationRole(Clone)/ButtonOK");
			Assert.Equal(LangConfig.GetString("L0118"), Label("UIRoot/AlertPanel(Clone)/Label_Content"));
			// The server refuses a taken name; OK comes back from grey and takes the next one, and the game starts once.
			Type("UIRoot/CreationRole(Clone)/Input", "Bob");
			Click("UIRoot/CreationRole(Clone)/ButtonOK");
			Assert.True(Until(() => AutoAlertText() == "the name is taken or empty"));
			// White means the OK button is enabled again after the refusal.
			Assert.Equal(Color.white, Find("UIRoot/CreationRole(Clone)/ButtonOK").GetComponent<UISprite>().color);
			Type("UIRoot/CreationRole(Clone)/Input", "Nova");
			Click("UIRoot/CreationRole(Clone)/ButtonOK");
			Assert.True(Until(() => SceneManager.nowScene == SceneManager.Scenes.Fight));
			// Bob's all-player chat message reaches the program once the game has started.
			bob.Send(PacketID.PACKET_CHAT_SEND_REQ, new pb.MessageInfo { type = pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER });
			Assert.True(Until(() => ChatMessageManager.chatMsgs.Count > 0));
			// An extra frame after the first message gives any duplicate handler time to add a
			// second copy. Single then proves there is exactly one.
			Host.Frame();
			Assert.Single(ChatMessageManager.chatMsgs);
		}
	}

	[Fact]
	public void A8_K5_LoginWithARoleStartsTheGameInTheMainCityOnServerTime()
	{
		EnterMainCity();
		Assert.Equal("Nova", PlayerData.playerInfo.RoleName);
		Assert.True(LocalDataer.isLogined);
		// The server time must lie within 300 seconds either side of the real UTC clock.
		Assert.InRange(Global.GetServerTime(), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 300, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 300);
	}

	[Fact]
	public void A9_TheMovieSceneTellsItIsLoadingThenGoesToTheMainCity()
	{
		EnterMainCity();
		SceneManager.LoadToScene(SceneManager.Scenes.Movie);
		Assert.True(Until(() => Find("UIRoot/MovieWord(Clone)") != null));
		Assert.Equal(LangConfig.GetString("L0105"), Label("UIRoot/MovieWord(Clone)/Label"));
		Assert.True(Until(() => SceneManager.nowScene == SceneManager.Scenes.MainCity));
	}

	[Fact]
	public void A10_A11_OperationSwitchesMusicAndLogsOut()
	{
		EnterMainCity();
		Click("UIRoot/MainUIPanel(Clone)/AnchorBR/MainBar/panel/ButtonOperation");
		// The setting is read before the toggle, so the check holds whatever value was saved.
		bool music = LocalDataer.isMusicOpen;
		Click("UIRoot/Operation(Clone)/ToggleMusic");
		Assert.Equal(!music, LocalDataer.isMusicOpen);
		Click("UIRoot/Operation(Clone)/ButtonQuite");
		Assert.True(Until(() => Find("UIRoot/LoginPanel(Clone)") != null));
		Assert.False(LocalDataer.isLogined);
	}

	[Fact]
	public void A12_QuittingClosesTheConnection()
	{
		Boot();
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		NetService.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		using (TcpClient peer = listener.AcceptTcpClient())
		{
			// The timeout turns a connection that is never closed into an exception instead of a
			// blocked test.
			peer.ReceiveTimeout = 5000;
			Host.Quit();
			// Read returning 0 bytes means the program closed its side of the connection.
			Assert.Equal(0, peer.GetStream().Read(new byte[1], 0, 1));
		}
		listener.Stop();
	}

	// ---- K: networking ----

	static void Pump(Func<bool> done)
	{
		// Only NetService.Update is pumped here, with no frames, for up to 5 seconds. Callers
		// assert the outcome afterwards.
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < end)
		{
			NetService.Update();
			Thread.Sleep(5);
		}
	}

	[Fact]
	public void K1_APacketSplitAcrossReadsAndTwoInOneReadReachTheirListeners()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Messenger.Clear();
		string got = null;
		int replies = 0;
		pb.Error error = new pb.Error();
		// A 300-character content makes the body long enough that the split at byte 105 falls
		// inside it.
		error.content = new string('x', 300);
		Messenger.AddListener<byte[]>(PacketID.PACKET_SERVER_ERROR, b => got = NetService.ProtoDeserialize<pb.Error>(b).content);
		Messenger.AddListener<byte[]>(PacketID.PACKET_LOGIN_REP, b => replies++);
		NetService.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		using (TcpClient peer = listener.AcceptTcpClient())
		{
			NetworkStream s = peer.GetStream();
			byte[] one = Wire.Frame(PacketID.PACKET_SERVER_ERROR, error);
			// the length, most of the header, the rest of it with part of the body, the rest
			foreach (int[] part in new[] { new[] { 0, 1 }, new[] { 1, 4 }, new[] { 5, 100 }, new[] { 105, one.Length - 105 } })
			{
				s.Write(one, part[0], part[1]);
				Thread.Sleep(30);
				NetService.Update();
				// The listener must not fire until the final part has arrived.
				Assert.True(got == null || part[0] == 105);
			}
			byte[] two = Wire.Frame(PacketID.PACKET_LOGIN_REP, new pb.LoginRep());
			// Two copies of a whole frame are written in one call, so both arrive in the same
			// read.
			byte[] both = new byte[two.Length * 2];
			two.CopyTo(both, 0);
			two.CopyTo(both, two.Length);
			s.Write(both, 0, both.Length);
			Pump(() => got != null && replies == 2);
		}
		listener.Stop();
		Assert.Equal(error.content, got);
		Assert.Equal(2, replies);
	}

	[Fact]
	public void K1_AServerThatIsNotThereShowsTheNetworkError()
	{
		Boot();
		server.Stop();
		Click("UIRoot/LoginPanel(Clone)/bg");
		Assert.True(Until(() => Find("UIRoot/AlertPanel(Clone)") != null));
		Assert.Equal(LangConfig.GetString("L0001"), Label("UIRoot/AlertPanel(Clone)/Label_Content"));
	}

	[Fact]
	public void K2_SendPacketWritesTheHeaderThenTheBody()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Messenger.Clear();
		bool connected = false;
		Messenger.AddListener<byte[]>(PacketID.PACKET_CONNECT_SUCCEED, b => connected = true);
		NetService.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		using (TcpClient peer = listener.AcceptTcpClient())
		{
			// The request is sent only after the connect event, since the test waits on it here.
			Pump(() => connected);
			pb.LoginReq req = new pb.LoginReq();
			req.account = "pilot";
			req.password = "secret";
			NetService.SendPacket(PacketID.PACKET_LOGIN_REQ, req);

			byte[] body;
			// Wire.Read takes the header and then the body from the stream, so the header's
			// packetID and the decoded body are checked separately.
			pb.Header header = Wire.Read(peer.GetStream(), out body);
			pb.LoginReq sent = NetService.ProtoDeserialize<pb.LoginReq>(body);
			Assert.Equal((int)PacketID.PACKET_LOGIN_REQ, header.packetID);
			Assert.Equal("pilot", sent.account);
			Assert.Equal("secret", sent.password);
		}
		listener.Stop();
	}

	[Fact]
	public void K3_APushedChangeIsMergedIntoThePlayerData()
	{
		EnterMainCity();
		pb.BattleCardReq req = new pb.BattleCardReq();
		req.ID = 1;
		NetService.SendPacket(PacketID.PACKET_BATTLE_CARD_REQ, req);
		Assert.True(Until(() => PlayerData.playerInfo.cards.Exists(c => c.ID == 1 && c.Score == 3)));
	}
}
