// THROWAWAY placeholder for the build until the real class lands; deleted then.
using System.Collections.Generic;
public class PlaceholderEventer { public void addCallback(Callback<int> cb) {} public void delCallback(Callback<int> cb) {} }
public static class BuildManager {
	public static List<pb.BuildInfo> operateBuilds = new List<pb.BuildInfo>();
	public static PlaceholderEventer completeEventer = new PlaceholderEventer(), operateEventer = new PlaceholderEventer(), onTimeEventer = new PlaceholderEventer();
	public static void initBuilds() {}
	public static bool CanBuilding() { return false; }
	public static void BuildUpgrade(int id) {}
	public static void BuildUpgradeTips(pb.BuildInfo b) {}
	public static void BuildCancelSuccess(pb.BuildInfo b) {}
	public static void BuildSpeedSuccess(pb.BuildInfo a, pb.BuildInfo b) {}
}
