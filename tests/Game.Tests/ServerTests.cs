using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// The rules of the server stand-in that the client jobs rest on: framing, the server list and the
// player record.
public class ServerTests : IDisposable
{
	readonly GameServer.Server server = new GameServer.Server(0, 0);
	readonly TypeModel model = new ProtoModelSerializer();
	readonly TcpClient client = new TcpClient();

	public ServerTests()
	{
		server.Start();
		client.Connect("127.0.0.1", server.TcpPort);
		client.ReceiveTimeout = 5000;
	}

	public void Dispose()
	{
		client.Close();
		server.Stop();
	}

	byte[] Frame(PacketID id, object body)
	{
		MemoryStream bodyStream = new MemoryStream();
		model.Serialize(bodyStream, body);
		MemoryStream frame = new MemoryStream();
		model.SerializeWithLengthPrefix(frame, new pb.Header { packetID = (int)id, packetSize = (int)bodyStream.Length },
			typeof(pb.Header), PrefixStyle.Base128, 0);
		bodyStream.WriteTo(frame);
		return frame.ToArray();
	}

	void Send(PacketID id, object body)
	{
		byte[] frame = Frame(id, body);
		client.GetStream().Write(frame, 0, frame.Length);
	}

	byte[] Next(out PacketID id)
	{
		pb.Header header = (pb.Header)model.DeserializeWithLengthPrefix(client.GetStream(), null, typeof(pb.Header), PrefixStyle.Base128, 0);
		byte[] body = new byte[header.packetSize];
		for (int read = 0; read < body.Length; ) read += client.GetStream().Read(body, read, body.Length - read);
		id = (PacketID)header.packetID;
		return body;
	}

	T Receive<T>(PacketID expected)
	{
		PacketID id;
		byte[] body = Next(out id);
		Assert.Equal(expected, id);
		return (T)model.Deserialize(new MemoryStream(body), null, typeof(T));
	}

	pb.PlayerInfo CreateRole(string account, string password)
	{
		Send(PacketID.PACKET_LOGIN_REQ, new pb.LoginReq { account = account, password = password });
		Assert.False(Receive<pb.LoginRep>(PacketID.PACKET_LOGIN_REP).isHaveRole);
		Send(PacketID.PACKET_CREATE_ROLE_REQ, new pb.CreateRoleReq { account = account, RoleName = "Hero", isMale = true });
		pb.CreateRoleRep rep = Receive<pb.CreateRoleRep>(PacketID.PACKET_CREATE_ROLE_REP);
		Assert.True(rep.isSucceed);
		// the pushes after the role is made: tasks, then one enemy fleet
		PacketID push;
		do Next(out push); while (push != PacketID.PACKET_NEW_ENEMY_TEAM);
		return rep.playerInfo;
	}

	[Fact]
	public void FrameSplitAcrossReadsIsReassembled()
	{
		byte[] frame = Frame(PacketID.PACKET_LOGIN_REQ, new pb.LoginReq { account = "split", password = "pw" });
		client.GetStream().Write(frame, 0, 1);
		Thread.Sleep(100);
		client.GetStream().Write(frame, 1, frame.Length - 1);
		pb.LoginRep rep = Receive<pb.LoginRep>(PacketID.PACKET_LOGIN_REP);
		Assert.True(rep.isSucceed);
		Assert.Equal("split", rep.loginReq.account);
	}

	[Fact]
	public void UnknownRequestGetsServerError()
	{
		Send(PacketID.PACKET_LOGIN_REP, new pb.EmptyPacket());
		Assert.Equal((int)PacketID.PACKET_LOGIN_REP, Receive<pb.Error>(PacketID.PACKET_SERVER_ERROR).msgID);
	}

	[Fact]
	public void ServerListNamesTheTcpPortAndClientVersion()
	{
		string json = new HttpClient().GetStringAsync("http://127.0.0.1:" + server.HttpPort + "/passport/index.php/ServerData/getServerList").Result;
		LitJson.JsonData list = LitJson.JsonMapper.ToObject(json);
		Assert.Equal(server.TcpPort, (int)list[0]["ServerPort"]);
		Assert.Equal("1.10", (string)list[0]["Version"]);
	}

	[Fact]
	public void RoleIsKeptPerAccountAndNeedsItsPassword()
	{
		pb.PlayerInfo created = CreateRole("acc", "pw");
		Assert.Equal(17, created.buildInfos.Count);
		Send(PacketID.PACKET_LOGIN_REQ, new pb.LoginReq { account = "acc", password = "wrong" });
		Assert.False(Receive<pb.LoginRep>(PacketID.PACKET_LOGIN_REP).isSucceed);
		// the client tells the player why from the error that follows
		Assert.Equal("wrong password", Receive<pb.Error>(PacketID.PACKET_SERVER_ERROR).content);
		Send(PacketID.PACKET_LOGIN_REQ, new pb.LoginReq { account = "acc", password = "pw" });
		pb.LoginRep rep = Receive<pb.LoginRep>(PacketID.PACKET_LOGIN_REP);
		Assert.True(rep.isHaveRole);
		Assert.Equal("Hero", rep.playerInfo.RoleName);
	}

	[Fact]
	public void BuildingUpgradeIsStoredAndFinishRaisesTheLevel()
	{
		CreateRole("builder", "pw");
		Send(PacketID.PACKET_BUILD_OP_REQ, new pb.BuildOperateReq { uID = 3, ID = 3 });
		pb.BuildInfo upgrading = Receive<pb.BuildOperateRep>(PacketID.PACKET_BUILD_OP_REP).buildInfo;
		Assert.True(upgrading.isOperate);
		Assert.True(upgrading.updateLeftTime > 0);
		Send(PacketID.PACKET_BUILD_OP_FINISH_REQ, new pb.BuildOperateReq { uID = 3, ID = 3 });
		pb.BuildInfo done = Receive<pb.BuildOperateCompleteRep>(PacketID.PACKET_BUILD_OP_FINISH_REP).buildInfo;
		Assert.False(done.isOperate);
		Assert.Equal(2, done.level);
	}
}
