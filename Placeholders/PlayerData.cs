// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class PlayerData { public static pb.PlayerInfo playerInfo; public static int GetMaxTroops() { return 0; } public static string GetFormatGold() { return null; } }
