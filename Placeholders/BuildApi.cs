// THROWAWAY placeholder for the build until the real class lands; deleted then.
public static class BuildApi {
	public static pb.BuildInfo GetBuildInfoByID(int id) { return null; }
	public static pb.BuildInfo GetBuildInfoByUid(long uid) { return null; }
	public static pb.BuildInfo GetResInfoByUID(long uid) { return null; }
	public static pb.WarShipInfo GetWarShipInfoByID(int id) { return null; }
	public static int GetMainCenterLevel() { return 0; }
	public static int GetNeedDiamondBySpeed(int leftTime) { return 0; }
	public static int GetNeedDiamondBySpeed(pb.BuildInfo b) { return 0; }
}
