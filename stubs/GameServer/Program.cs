// The game server stand-in (stubs/GameServer): starts the stand-in on 127.0.0.1 and runs until
// killed or until standard input closes (with input from /dev/null: until killed). Ports: args
// [httpPort tcpPort], or GAMESERVER_HTTP_PORT / GAMESERVER_TCP_PORT, default 18080 / 18888.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int httpPort = Port(args, 0, "GAMESERVER_HTTP_PORT", 18080);
			int tcpPort = Port(args, 1, "GAMESERVER_TCP_PORT", 18888);
			Server server = new Server(httpPort, tcpPort);
			server.Log = Console.Out;
			server.Start();
			Console.WriteLine("GameServer ready: http://127.0.0.1:" + server.HttpPort + "/ tcp 127.0.0.1:" + server.TcpPort);
			// Blocks until standard input is closed (or the process is killed). Input from /dev/null
			// (a start in the background) is no input that closes: then it runs until killed.
			if (new FileInfo("/proc/self/fd/0").LinkTarget == "/dev/null") Thread.Sleep(Timeout.Infinite);
			while (Console.In.ReadLine() != null) { }
			server.Stop();
			return 0;
		}

		static int Port(string[] args, int index, string variable, int fallback)
		{
			string text = args.Length > index ? args[index] : Environment.GetEnvironmentVariable(variable);
			return string.IsNullOrEmpty(text) ? fallback : int.Parse(text);
		}
	}
}
