/*
 * A static facade over one TcpHandle. Init creates the handle with ProcessPacket as its packet
 * callback, and GameController calls Update each frame to pump it. Each received packet is
 * broadcast through Messenger under its PacketID to whatever listeners are registered.
 */
using UnityEngine;
using GameEngine.Utilities;
using pb;

public class NetService
{
	public static TcpHandle tcpHandle;
    public static string TOKEN = string.Empty;
    static string gateAddress = null;
    static int gatePort = 0;
    static byte[] gateSecurityKey = null;

    // Events
    static void OnRequestAccepted(byte[] packet)
    {

    }

    static void OnDisConnected(byte[] packet)
    {

    }

    static void OnClientConnectGate(byte[] packet)
    {
      
    }

    public static void Init(string serverIP, int serverPort) 
    {
        Debug.Log("NetService::Init()");
		tcpHandle = new TcpHandle ();
        tcpHandle.SetProcessFunc(new ProcessPacketFunc(ProcessPacket));
		tcpHandle.Init (serverIP, serverPort);
    }

    public static void Update()
    {
        if (tcpHandle != null) tcpHandle.Update();
    }

    private static void ProcessPacket(PacketID packetID, byte[] dataBuffer)
    {
        Debug.Log("NetService::ProcessPacket() packetID=" + packetID);
        Messenger.Broadcast<byte[]>(packetID, dataBuffer);
        // Any incoming packet re-enables the current UI button that SendPacket(PacketID, ...)
        // disabled before sending.
        UIManager.EnabledCurrentUIButton();
    }

    public static T ProtoDeserialize<T>(byte[] buf)
    {
        // Requires Init to have run, since tcpHandle is used here without a null check.
        return tcpHandle.ProtoDeserialize<T>(buf);
    }

    public static void SendPacket(PacketID packetID, object obj)
    {
		// Before Init, while tcpHandle is still null, the packet is dropped without notice.
		if (tcpHandle != null) 
		{
            // A null payload is sent as an EmptyPacket.
            if (obj == null)
                obj = new EmptyPacket();

            UIManager.DisableCurrentUIButton();
			tcpHandle.SendPacket (EConnectionType.CONNECTION_TYPE_GATE, packetID, obj);
		}
    }

    public static void SendPacket(Header header, object obj)
    {
		if (tcpHandle != null) 
		{
            if (obj == null)
                obj = new EmptyPacket();

			// Unlike the PacketID overload, this one does not disable the current UI button.
			tcpHandle.SendPacket (EConnectionType.CONNECTION_TYPE_GATE, header, obj);
		}
    }

    public static void Close()
    {
		if (tcpHandle != null)
		{
			tcpHandle.Close ();
		}
	}

}
