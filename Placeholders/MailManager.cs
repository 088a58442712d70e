// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class MailManager {
	public static Callback<pb.MailInfo> onReceiveMail;
	public static void Init() {}
	public static pb.MailInfo GetMailInfoByUid(long uid) { return null; }
	public static void RemoveMailByUid(long uid) {}
	public static void UpdateMailInfo(pb.MailInfo m) {}
}
