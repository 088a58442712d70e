// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class AssetManager {
	public static object LoadAsset(string name, object type) { return null; }
	public static void LoadScene(string name) {}
	public static string GetClientVersion() { return null; }
	public static void UpdateClientVersion(string v) {}
}
