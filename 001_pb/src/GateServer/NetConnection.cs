/*
 * Holds the state of one TCP connection: its type (gate by default), client socket and endpoint, a
 * fixed 256 KiB receive buffer with a count of bytes read, a key, the last keep-alive time and an
 * ack number.
 */
using System;
using System.Net.Sockets;
using pb;

namespace GateServer
{
    public class NetConnection
    {
        public const int BufferSize = 256 * 1024;

        public EConnectionType type = EConnectionType.CONNECTION_TYPE_GATE;
        public byte[] buffer = new byte[BufferSize];  //先定死
        public TcpClient client;
        public int totalBytesRead = 0;   //接收了多少字节
        public byte[] securityKey;
        public DateTime lastKeepAliveTime;   
        public uint ackSequenceNumber = 0;  

        public string ip;
        public int port;
    }

}
