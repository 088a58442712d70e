// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class ChatPanel : UnityEngine.MonoBehaviour { public enum CurrScene { maincity, resource, guild, friend } public static CurrScene currscene; public static string whisperName; }
