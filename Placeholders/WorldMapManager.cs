// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class WorldMapManager {
	public static pb.Point currCameraPos, myBasePos;
	public static Callback<long> onTimeOver;
	public static Callback onRepairShipChanged;
	public static bool ComparePoint(pb.Point a, pb.Point b) { return false; }
	public static pb.WarshipTeamInfo GetWarshipTeamInfoByPoint(pb.Point p) { return null; }
	public static pb.WarshipTeamInfo GetWarshipTeamInfoByUid(long uid) { return null; }
	public static void InitWarshipTeamTimer() {}
	public static void RemoveOperateWarshipTeam(long uid) {}
	public static void UpdateWarshipTeamInfo(pb.WTSpeedUpOrInwardRep rep) {}
}
