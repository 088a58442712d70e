using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The game's packet framing as the tests speak it from the other end of a socket: the
/// length-prefixed pb.Header, then the body, both with ProtoModelSerializer.
/// </summary>
public static class Wire
{
	static readonly TypeModel model = new ProtoModelSerializer();

	public static byte[] Frame(PacketID id, object body)
	{
		MemoryStream b = new MemoryStream(), frame = new MemoryStream();
		model.Serialize(b, body ?? new pb.EmptyPacket());
		model.SerializeWithLengthPrefix(frame, new pb.Header { packetID = (int)id, packetSize = (int)b.Length }, typeof(pb.Header), PrefixStyle.Base128, 0);
		b.WriteTo(frame);
		return frame.ToArray();
	}

	/// <summary>The next packet on the stream: its header, and its body in body.</summary>
	public static pb.Header Read(Stream s, out byte[] body)
	{
		pb.Header h = (pb.Header)model.DeserializeWithLengthPrefix(s, null, typeof(pb.Header), PrefixStyle.Base128, 0);
		body = new byte[h.packetSize];
		for (int read = 0; read < body.Length; ) read += s.Read(body, read, body.Length - read);
		return h;
	}

	public static T Decode<T>(byte[] body) { return (T)model.Deserialize(new MemoryStream(body), null, typeof(T)); }
}

/// <summary>A second player: a plain client of the server stand-in that logs in and makes its role the
/// normal way; packets not yet asked for are kept.</summary>
public sealed class Other : IDisposable
{
	readonly TcpClient client = new TcpClient();
	readonly List<KeyValuePair<int, byte[]>> got = new List<KeyValuePair<int, byte[]>>();
	public readonly pb.PlayerInfo info;

	public Other(GameServer.Server server, string roleName)
	{
		client.Connect("127.0.0.1", server.TcpPort);
		client.ReceiveTimeout = 5000;
		Send(PacketID.PACKET_LOGIN_REQ, new pb.LoginReq { account = roleName, password = "pw" });
		Send(PacketID.PACKET_CREATE_ROLE_REQ, new pb.CreateRoleReq { account = roleName, RoleName = roleName, isMale = true });
		info = Receive<pb.CreateRoleRep>(PacketID.PACKET_CREATE_ROLE_REP).playerInfo;
	}

	public void Send(PacketID id, object body)
	{
		byte[] frame = Wire.Frame(id, body);
		client.GetStream().Write(frame, 0, frame.Length);
	}

	/// <summary>The first packet of that id not yet taken.</summary>
	public T Receive<T>(PacketID id)
	{
		int at;
		while ((at = got.FindIndex(p => p.Key == (int)id)) < 0)
		{
			byte[] body;
			pb.Header h = Wire.Read(client.GetStream(), out body);
			got.Add(new KeyValuePair<int, byte[]>(h.packetID, body));
		}
		byte[] found = got[at].Value;
		got.RemoveAt(at);
		return Wire.Decode<T>(found);
	}

	public void Dispose() { client.Close(); }
}
