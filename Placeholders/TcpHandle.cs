// THROWAWAY placeholder for the build until the real class lands; deleted then.
namespace GameEngine.Utilities { public class TcpHandle {
	public void SetProcessFunc(ProcessPacketFunc f) {}
	public void Init(string ip, int port) {}
	public void Update() {}
	public T ProtoDeserialize<T>(byte[] buf) { return default(T); }
	public void SendPacket(pb.EConnectionType t, PacketID id, object obj) {}
	public void SendPacket(pb.EConnectionType t, pb.Header h, object obj) {}
	public void Close() {}
} }
