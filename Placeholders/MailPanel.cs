// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class MailPanel : UnityEngine.MonoBehaviour { public static MailPanel instance; public static string targetName; public void UpdateNewMailTips(pb.MailType t) {} }
