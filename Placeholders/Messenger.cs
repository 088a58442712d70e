// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class Messenger {
	public static void AddListener<T>(PacketID id, Callback<T> cb) {}
	public static void RemoveListener<T>(PacketID id, Callback<T> cb) {}
	public static void Broadcast<T>(PacketID id, T arg) {}
	public static void Clear() {}
}
