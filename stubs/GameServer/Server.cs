// The game server stand-in (stubs/GameServer). Not the game's server rebuilt: a plain program on
// 127.0.0.1 that lets the client's code run. HTTP answers the server list; TCP speaks the client's
// framing (varint length + pb.Header + body, all with ProtoModelSerializer), keeps one player
// record per account in memory and answers each request with its paired reply (Handlers*.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ProtoBuf;
using ProtoBuf.Meta;
using pb;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Name given in the server list (a setting: GAMESERVER_NAME).</summary>
		public string ServerName = Environment.GetEnvironmentVariable("GAMESERVER_NAME") ?? "Local Test Server";
		/// <summary>Version given in the server list; the client's Global.version by default.</summary>
		public string Version = Environment.GetEnvironmentVariable("GAMESERVER_VERSION") ?? "1.10";
		/// <summary>Seconds given to every timed job (building, research, production, march); setting GAMESERVER_WORK_SECONDS.</summary>
		public int WorkSeconds = Setting("GAMESERVER_WORK_SECONDS", 60);
		/// <summary>A new role's commander level (setting GAMESERVER_ROLE_LEVEL).</summary>
		public int RoleLevel = Setting("GAMESERVER_ROLE_LEVEL", 1);
		/// <summary>A new role's badges (setting GAMESERVER_ROLE_BADGES).</summary>
		public int RoleBadges = Setting("GAMESERVER_ROLE_BADGES", 0);
		/// <summary>A new role's VIP level: 0, as VIP comes from paying and nothing is paid here; only a test's own code raises it (no setting).</summary>
		public int RoleVipLevel;
		/// <summary>A new role's diamonds (setting GAMESERVER_ROLE_DIAMONDS).</summary>
		public int RoleDiamonds = Setting("GAMESERVER_ROLE_DIAMONDS", 1000);
		/// <summary>A new role's gold, silicate, crystal and uranium, each (setting GAMESERVER_ROLE_RESOURCES).</summary>
		public int RoleResources = Setting("GAMESERVER_ROLE_RESOURCES", 50000);
		/// <summary>Where each request and reply is noted (none when null; the program gives standard output).</summary>
		public TextWriter Log;

		public int HttpPort { get; private set; }
		public int TcpPort { get; private set; }

		readonly TcpListener http;
		readonly TcpListener tcp;
		readonly TypeModel model = new ProtoModelSerializer();
		readonly object gate = new object();
		readonly List<Session> sessions = new List<Session>();
		readonly Dictionary<PacketID, Handler> handlers = new Dictionary<PacketID, Handler>();
		readonly DateTime started = DateTime.UtcNow;
		long nextUid = 1000;
		volatile bool running;

		class Handler
		{
			public Type request;
			public Action<Session, object> answer;
			/// <summary>The reply that a refused request gets (null: PACKET_SERVER_ERROR).</summary>
			public Func<object, PacketID> refusal;
		}

		public Server(int httpPort, int tcpPort)
		{
			http = new TcpListener(IPAddress.Loopback, httpPort);
			tcp = new TcpListener(IPAddress.Loopback, tcpPort);
			AddLoginHandlers();
			AddBuildHandlers();
			AddWorldMapHandlers();
			AddFactoryHandlers();
			AddBattleHandlers();
			AddTaskHandlers();
			AddSocialHandlers();
			AddRoleHandlers();
		}

		public void Start()
		{
			http.Start();
			tcp.Start();
			HttpPort = ((IPEndPoint)http.LocalEndpoint).Port;
			TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
			running = true;
			Background(() => AcceptLoop(http, ServeHttp));
			Background(() => AcceptLoop(tcp, ServeGame));
		}

		public void Stop()
		{
			running = false;
			http.Stop();
			tcp.Stop();
			lock (gate)
			{
				foreach (Session s in sessions) s.client.Close();
				sessions.Clear();
			}
		}

		static void Background(ThreadStart run)
		{
			new Thread(run) { IsBackground = true }.Start();
		}

		void AcceptLoop(TcpListener listener, Action<TcpClient> serve)
		{
			while (running)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				Background(() => serve(client));
			}
		}

		// ---------------------------------------------------------------- HTTP (server list)

		void ServeHttp(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream, Encoding.ASCII);
					string[] request = (reader.ReadLine() ?? "").Split(' ');
					while (!string.IsNullOrEmpty(reader.ReadLine())) { }
					string path = request.Length > 1 ? request[1] : "";
					bool found = request[0] == "GET" && path.EndsWith("passport/index.php/ServerData/getServerList");
					string body = found ? ServerListJson() : "not found";
					byte[] data = Encoding.UTF8.GetBytes(body);
					string head = "HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: "
						+ (found ? "application/json" : "text/plain") + "; charset=utf-8\r\nContent-Length: "
						+ data.Length + "\r\nConnection: close\r\n\r\n";
					byte[] headData = Encoding.ASCII.GetBytes(head);
					stream.Write(headData, 0, headData.Length);
					stream.Write(data, 0, data.Length);
				}
				catch (IOException) { }
			}
		}

		string ServerListJson()
		{
			return "[{\"ServerName\": \"" + ServerName.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\", \"Version\": \""
				+ Version + "\", \"ServerIP\": \"127.0.0.1\", \"ServerPort\": " + TcpPort + "}]";
		}

		// ---------------------------------------------------------------- TCP (game protocol)

		/// <summary>One client connection and the account logged in on it.</summary>
		public class Session
		{
			public TcpClient client;
			public Account account;
			public PlayerInfo Info { get { return account.info; } }
			public readonly List<byte> pending = new List<byte>();
		}

		void ServeGame(TcpClient client)
		{
			Session session = new Session { client = client };
			lock (gate) sessions.Add(session);
			byte[] buffer = new byte[8192];
			try
			{
				NetworkStream stream = client.GetStream();
				int read;
				while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					for (int i = 0; i < read; i++) session.pending.Add(buffer[i]);
					byte[] body;
					PacketID id;
					while (TakeFrame(session.pending, out id, out body))
						lock (gate) Dispatch(session, id, body);
				}
			}
			catch (IOException) { }
			catch (ObjectDisposedException) { }
			finally
			{
				lock (gate) sessions.Remove(session);
				client.Close();
			}
		}

		/// <summary>
		/// Takes one whole frame off the front of pending: varint length of the header, the header
		/// (packetID, packetSize), then packetSize bytes of body. False while the frame is incomplete.
		/// </summary>
		bool TakeFrame(List<byte> pending, out PacketID id, out byte[] body)
		{
			id = 0;
			body = null;
			int headerLength = 0, shift = 0, at = 0;
			while (true)
			{
				if (at >= pending.Count) return false;
				byte b = pending[at++];
				headerLength |= (b & 0x7f) << shift;
				if ((b & 0x80) == 0) break;
				shift += 7;
			}
			if (pending.Count < at + headerLength) return false;
			byte[] headerBytes = pending.GetRange(at, headerLength).ToArray();
			Header header = (Header)model.Deserialize(new MemoryStream(headerBytes), null, typeof(Header));
			if (pending.Count < at + headerLength + header.packetSize) return false;
			body = pending.GetRange(at + headerLength, header.packetSize).ToArray();
			pending.RemoveRange(0, at + headerLength + header.packetSize);
			id = (PacketID)header.packetID;
			return true;
		}

		void Dispatch(Session session, PacketID id, byte[] body)
		{
			if (Log != null) Log.WriteLine("<- " + id + (session.account != null ? " (" + session.account.name + ")" : ""));
			Handler handler;
			if (!handlers.TryGetValue(id, out handler))
			{
				Fail(session, id, "unknown request " + id);
				return;
			}
			if ((session.account == null || session.account.info == null) && id != PacketID.PACKET_LOGIN_REQ
				&& id != PacketID.PACKET_CREATE_ROLE_REQ && id != PacketID.PACKET_SERVERS_INFO_REQ)
			{
				Fail(session, id, "no role logged in");
				return;
			}
			object request = null;
			try
			{
				request = handler.request == null ? null : model.Deserialize(new MemoryStream(body), null, handler.request);
				handler.answer(session, request);
			}
			catch (Exception e)
			{
				if (handler.refusal == null || request == null)
				{
					Fail(session, id, e.Message);
					return;
				}
				// The paired reply with every field at its default: success false.
				Refuse(session, handler.refusal(request), null, e.Message);
			}
		}

		/// <summary>Notes why a request is refused and sends its paired reply (body null: every field at its default).</summary>
		void Refuse(Session session, PacketID reply, object body, string why)
		{
			if (Log != null) Log.WriteLine("   refused: " + why);
			Send(session, reply, body);
		}

		void Fail(Session session, PacketID id, string content)
		{
			Send(session, PacketID.PACKET_SERVER_ERROR, new Error { msgID = (int)id, content = content });
		}

		/// <summary>Writes one frame: the header with its varint length, then the body.</summary>
		public void Send(Session session, PacketID id, object body)
		{
			if (Log != null) Log.WriteLine("-> " + id);
			MemoryStream bodyStream = new MemoryStream();
			model.Serialize(bodyStream, body ?? new EmptyPacket());
			MemoryStream frame = new MemoryStream();
			Header header = new Header { packetID = (int)id, packetSize = (int)bodyStream.Length };
			model.SerializeWithLengthPrefix(frame, header, typeof(Header), PrefixStyle.Base128, 0);
			bodyStream.WriteTo(frame);
			try
			{
				lock (session) frame.WriteTo(session.client.GetStream());
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Registers the answer to one request; TReq is the body's pb type (EmptyPacket: none). A
		/// request that the answer cannot serve (it throws) gets PACKET_SERVER_ERROR, or, where the
		/// client waits for the paired reply's success flag, that reply unsuccessful (refusal).
		/// </summary>
		void On<TReq>(PacketID id, Action<Session, TReq> answer, Func<TReq, PacketID> refusal = null)
		{
			handlers[id] = new Handler
			{
				request = typeof(TReq) == typeof(EmptyPacket) ? null : typeof(TReq),
				answer = (s, r) => answer(s, (TReq)r),
				refusal = refusal == null ? null : (Func<object, PacketID>)(r => refusal((TReq)r))
			};
		}

		/// <summary>Sends SYNC_PLAYER_INFO_DATA naming the record fields that changed.</summary>
		void Sync(Session s, params string[] fields)
		{
			SyncPlayerInfo sync = new SyncPlayerInfo { playerID = s.Info.PlayerID, playerInfo = s.Info };
			sync.syncFields.AddRange(fields);
			Send(s, PacketID.PACKET_SYNC_PLAYER_INFO_DATA, sync);
		}

		/// <summary>Sessions where the named role is logged in.</summary>
		IEnumerable<Session> SessionsOf(Account account)
		{
			foreach (Session s in sessions.ToArray())
				if (s.account == account) yield return s;
		}

		long NewUid()
		{
			return ++nextUid;
		}

		/// <summary>Seconds since the stand-in started; stored start/end times use this clock.</summary>
		float Now()
		{
			return (float)(DateTime.UtcNow - started).TotalSeconds;
		}

		int UnixTime()
		{
			return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		static int Setting(string variable, int fallback)
		{
			return int.Parse(Environment.GetEnvironmentVariable(variable) ?? fallback.ToString());
		}

		static CommonRep Ok()
		{
			return new CommonRep { isSuccess = true };
		}
	}
}
