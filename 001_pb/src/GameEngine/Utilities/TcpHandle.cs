using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using GateServer;
using ProtoBuf;
using UnityEngine;

namespace GameEngine.Utilities
{
	/// <summary>
	/// The game server connection. A packet is the varint length of the header, the pb.Header
	/// {packetID, packetSize} and packetSize bytes of body, all encoded with ProtoModelSerializer.
	/// Init connects; a background thread then reads the socket into the NetConnection buffer and
	/// cuts whole packets out of it; Update hands them to the process function on the main thread.
	/// The connection's state arrives the same way: PACKET_CONNECT_SUCCEED once connected,
	/// PACKET_CONNECT_CLOSE when connecting fails or the server closes the connection.
	/// </summary>
	public class TcpHandle
	{
		private NetConnection connection = new NetConnection();
		private NetworkStream stream;
		private ProtoModelSerializer serializer = new ProtoModelSerializer();
		private ProcessPacketFunc processFunc;
		private Queue<NetPackage> packets = new Queue<NetPackage>();
		private volatile bool closed;

		public void SetProcessFunc(ProcessPacketFunc func)
		{
			processFunc = func;
		}

		public void Init(string ip, int port)
		{
			Debug.Log("TcpHandle::Init() " + ip + ":" + port);
			connection.ip = ip;
			connection.port = port;
			connection.client = new TcpClient();
			try
			{
				connection.client.Connect(ip, port);
				stream = connection.client.GetStream();
			}
			catch (SocketException e)
			{
				Debug.Log("TcpHandle::Init() connect failed " + e.Message);
				Receive(PacketID.PACKET_CONNECT_CLOSE, new byte[0]);
				return;
			}
			Receive(PacketID.PACKET_CONNECT_SUCCEED, new byte[0]);
			Thread thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Start();
		}

		void Run()
		{
			try
			{
				int read;
				while ((read = stream.Read(connection.buffer, connection.totalBytesRead, NetConnection.BufferSize - connection.totalBytesRead)) > 0)
				{
					connection.totalBytesRead += read;
					Unpack();
				}
			}
			catch (Exception e)
			{
				Debug.Log("TcpHandle::Run() " + e.Message);
			}
			// A close of our own is not news to the game.
			if (!closed)
				Receive(PacketID.PACKET_CONNECT_CLOSE, new byte[0]);
		}

		/// <summary>
		/// Takes every whole packet off the front of the buffer and keeps the rest of a packet
		/// that has only partly arrived.
		/// </summary>
		void Unpack()
		{
			byte[] buffer = connection.buffer;
			int start = 0;
			while (true)
			{
				int pos = start;
				int headerLength = ReadLength(ref pos);
				if (headerLength < 0 || pos + headerLength > connection.totalBytesRead)
					break;
				pb.Header header = (pb.Header)serializer.Deserialize(new MemoryStream(buffer, pos, headerLength), null, typeof(pb.Header));
				pos += headerLength;
				if (pos + header.packetSize > connection.totalBytesRead)
					break;
				byte[] body = new byte[header.packetSize];
				Buffer.BlockCopy(buffer, pos, body, 0, body.Length);
				Receive((PacketID)header.packetID, body);
				start = pos + header.packetSize;
			}
			connection.totalBytesRead -= start;
			Buffer.BlockCopy(buffer, start, buffer, 0, connection.totalBytesRead);
		}

		/// <summary>
		/// Reads the varint at pos; -1 while it has not fully arrived.
		/// </summary>
		int ReadLength(ref int pos)
		{
			int length = 0;
			for (int shift = 0; pos < connection.totalBytesRead; shift += 7)
			{
				byte b = connection.buffer[pos++];
				length |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0)
					return length;
			}
			return -1;
		}

		void Receive(PacketID packetID, byte[] dataBuffer)
		{
			NetPackage package;
			package.packetID = packetID;
			package.dataBuffer = dataBuffer;
			lock (packets)
			{
				packets.Enqueue(package);
			}
		}

		/// <summary>
		/// Hands the packets received since the last call to the process function, in order.
		/// </summary>
		public void Update()
		{
			NetPackage[] received;
			lock (packets)
			{
				received = packets.ToArray();
				packets.Clear();
			}
			foreach (NetPackage package in received)
			{
				processFunc(package.packetID, package.dataBuffer);
			}
		}

		public void SendPacket(pb.EConnectionType type, PacketID packetID, object obj)
		{
			pb.Header header = new pb.Header();
			header.packetID = (int)packetID;
			SendPacket(type, header, obj);
		}

		public void SendPacket(pb.EConnectionType type, pb.Header header, object obj)
		{
			MemoryStream body = new MemoryStream();
			serializer.Serialize(body, obj);
			header.packetSize = (int)body.Length;

			MemoryStream packet = new MemoryStream();
			serializer.SerializeWithLengthPrefix(packet, header, typeof(pb.Header), PrefixStyle.Base128, 0);
			body.WriteTo(packet);
			try
			{
				stream.Write(packet.GetBuffer(), 0, (int)packet.Length);
			}
			catch (Exception e)
			{
				// Not connected, or the connection is gone; the read thread reports the close.
				Debug.Log("TcpHandle::SendPacket() " + (PacketID)header.packetID + " not sent: " + e.Message);
			}
		}

		public T ProtoDeserialize<T>(byte[] buf)
		{
			return (T)serializer.Deserialize(new MemoryStream(buf), null, typeof(T));
		}

		/// <summary>
		/// Drops the connection and whatever it received that was not handed on yet.
		/// </summary>
		public void Close()
		{
			Debug.Log("TcpHandle::Close()");
			closed = true;
			connection.client.Close();
			lock (packets)
			{
				packets.Clear();
			}
		}
	}
}
