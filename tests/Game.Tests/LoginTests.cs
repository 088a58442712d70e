using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameEngine.Utilities;
using ProtoBuf;
using Xunit;

public class LoginTests
{
	// ---- TcpHandle against a socket the test opens ----

	static byte[] Frame(PacketID id, object body)
	{
		ProtoModelSerializer model = new ProtoModelSerializer();
		MemoryStream b = new MemoryStream();
		model.Serialize(b, body);
		pb.Header header = new pb.Header();
		header.packetID = (int)id;
		header.packetSize = (int)b.Length;
		MemoryStream frame = new MemoryStream();
		model.SerializeWithLengthPrefix(frame, header, typeof(pb.Header), PrefixStyle.Base128, 0);
		b.WriteTo(frame);
		return frame.ToArray();
	}

	static void Pump(TcpHandle handle, Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < end)
		{
			handle.Update();
			Thread.Sleep(5);
		}
	}

	[Fact]
	public void TcpHandle_JoinsAPacketSplitAcrossReadsAndCutsTwoFromOneRead()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		List<NetPackage> got = new List<NetPackage>();
		pb.Error error = new pb.Error();
		error.content = new string('x', 300);
		TcpHandle handle = new TcpHandle();
		handle.SetProcessFunc((id, data) => got.Add(new NetPackage { packetID = id, dataBuffer = data }));
		handle.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		using (TcpClient peer = listener.AcceptTcpClient())
		{
			NetworkStream s = peer.GetStream();
			byte[] one = Frame(PacketID.PACKET_SERVER_ERROR, error);
			// one byte of the length, then the rest of the header, then the body in two parts
			foreach (int[] part in new[] { new[] { 0, 1 }, new[] { 1, 4 }, new[] { 5, 100 }, new[] { 105, one.Length - 105 } })
			{
				s.Write(one, part[0], part[1]);
				s.Flush();
				Thread.Sleep(30);
				handle.Update();
			}
			byte[] two = Frame(PacketID.PACKET_LOGIN_REP, new pb.LoginRep());
			byte[] both = new byte[two.Length * 2];
			two.CopyTo(both, 0);
			two.CopyTo(both, two.Length);
			s.Write(both, 0, both.Length);
			Pump(handle, () => got.Count >= 4);
		}
		handle.Close();
		listener.Stop();

		Assert.Equal(new[] { PacketID.PACKET_CONNECT_SUCCEED, PacketID.PACKET_SERVER_ERROR, PacketID.PACKET_LOGIN_REP, PacketID.PACKET_LOGIN_REP },
			got.ConvertAll(p => p.packetID).ToArray());
		Assert.Equal(error.content, handle.ProtoDeserialize<pb.Error>(got[1].dataBuffer).content);
	}

	[Fact]
	public void TcpHandle_SendsHeaderThenBody()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		TcpHandle handle = new TcpHandle();
		bool connected = false;
		handle.SetProcessFunc((id, data) => connected |= id == PacketID.PACKET_CONNECT_SUCCEED);
		handle.Init("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		TcpClient peer = listener.AcceptTcpClient();
		Pump(handle, () => connected);
		pb.LoginReq req = new pb.LoginReq();
		req.account = "pilot";
		req.password = "secret";
		handle.SendPacket(pb.EConnectionType.CONNECTION_TYPE_GATE, PacketID.PACKET_LOGIN_REQ, req);

		ProtoModelSerializer model = new ProtoModelSerializer();
		NetworkStream s = peer.GetStream();
		pb.Header header = (pb.Header)model.DeserializeWithLengthPrefix(s, null, typeof(pb.Header), PrefixStyle.Base128, 0);
		byte[] body = new byte[header.packetSize];
		for (int n = 0; n < body.Length; ) n += s.Read(body, n, body.Length - n);
		pb.LoginReq sent = (pb.LoginReq)model.Deserialize(new MemoryStream(body), null, typeof(pb.LoginReq));
		handle.Close();
		peer.Close();
		listener.Stop();

		Assert.Equal((int)PacketID.PACKET_LOGIN_REQ, header.packetID);
		Assert.Equal("pilot", sent.account);
		Assert.Equal("secret", sent.password);
	}

	[Fact]
	public void TcpHandle_ReportsAFailedConnectAsConnectClose()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		List<PacketID> got = new List<PacketID>();
		TcpHandle handle = new TcpHandle();
		handle.SetProcessFunc((id, data) => got.Add(id));
		handle.Init("127.0.0.1", port);
		Pump(handle, () => got.Count > 0);
		Assert.Equal(new[] { PacketID.PACKET_CONNECT_CLOSE }, got.ToArray());
	}
}
