// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class LangConfig { public static string GetString(string key, params object[] args) { return key; } }
