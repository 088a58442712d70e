using UnityEngine;
using LitJson;

/// <summary>
/// 登录控制
/// Connects to the server chosen on the login screen and logs in with an account or as a guest;
/// an account without a role goes on to role creation, one with a role to the main city.
/// </summary>
public static class LoginCtrl
{
	static pb.LoginReq loginReq;

	/// <summary>
	/// 账号登录
	/// </summary>
	public static void AccountLogin(string account, string pwd)
	{
		LocalDataer.isGuestLogin = false;
		LocalDataer.accountName = account;

		pb.LoginReq req = new pb.LoginReq();
		req.account = account;
		req.password = pwd;
		Login(req);
	}

	/// <summary>
	/// 游客登录
	/// </summary>
	public static void TouristLogin()
	{
		LocalDataer.isGuestLogin = true;

		// The same account CreationRole names for a guest.
		pb.LoginReq req = new pb.LoginReq();
		req.isGuest = true;
		if (Global.isGameCenter)
		{
			req.account = Social.localUser.id;
		}
		else
		{
			req.account = LocalDataer.thirdPartyAccountName;
		}
		if (string.IsNullOrEmpty(req.account))
		{
			req.account = SystemInfo.deviceUniqueIdentifier;
		}
		Login(req);
	}

	static void Login(pb.LoginReq req)
	{
		req.deviceID = SystemInfo.deviceUniqueIdentifier;
		loginReq = req;

		JsonData server = LoginData.serverJsonData[LocalDataer.lastLoginServerIndex];
		Debug.Log("LoginCtrl::Login() " + req.account + " -> " + server["ServerName"]);
		// A connection left from an earlier attempt is dropped first.
		NetService.Close();
		Messenger.AddListener<byte[]>(PacketID.PACKET_CONNECT_SUCCEED, OnConnect);
		Messenger.AddListener<byte[]>(PacketID.PACKET_CONNECT_CLOSE, OnConnectClose);
		NetService.Init((string)server["ServerIP"], (int)server["ServerPort"]);
	}

	static void RemoveListeners()
	{
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_CONNECT_SUCCEED, OnConnect);
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_CONNECT_CLOSE, OnConnectClose);
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_LOGIN_REP, OnLogin);
	}

	static void OnConnect(byte[] bytes)
	{
		GameManager.ConectServerSuccess();
		Messenger.AddListener<byte[]>(PacketID.PACKET_LOGIN_REP, OnLogin);
		NetService.SendPacket(PacketID.PACKET_LOGIN_REQ, loginReq);
	}

	/// <summary>
	/// No connection, or it broke before the reply: the network error, whose OK tries again.
	/// </summary>
	static void OnConnectClose(byte[] bytes)
	{
		RemoveListeners();
		ExceptionManager.NetworkException(delegate {
			Login(loginReq);
		});
	}

	static void OnLogin(byte[] bytes)
	{
		RemoveListeners();
		pb.LoginRep msg = NetService.ProtoDeserialize<pb.LoginRep>(bytes);
		Debug.Log("LoginCtrl::OnLogin() " + msg.isSucceed + " isHaveRole=" + msg.isHaveRole);
		// A refused login (wrong password) is told by the server's PACKET_SERVER_ERROR.
		if (!msg.isSucceed)
			return;

		LocalDataer.isLogined = true;
		if (!msg.isHaveRole)
		{
			WindowsManager.LoadWindow(WindowsManager.Windows.CreationRole);
			return;
		}
		Global.SetServerTime(msg.ServerTimer);
		PlayerData.playerInfo = msg.playerInfo;
		GameManager.LoginSuccess();
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}
}
