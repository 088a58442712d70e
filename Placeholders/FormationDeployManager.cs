// THROWAWAY placeholder for the build until the real class lands; deleted then.
using System.Collections.Generic;
public static class FormationDeployManager {
	public static void init() {}
	public static void InitMotherShipUseInfo() {}
	public static void AddFormationInfo(pb.FormationInfo f) {}
	public static void DelFormationInfo(pb.FormationInfo f) {}
	public static List<pb.FormationInfo> GetNowIndes() { return null; }
	public static List<pb.FormationInfo> GetMaxInfos() { return null; }
	public static List<pb.MotherShipInfo> GetMotherShipInfos() { return null; }
	public static List<pb.WarShipInfo> GetRemainShips() { return null; }
	public static void AddUsedShipInfo(List<pb.FormationInfo> l) {}
	public static void UpdateWarShipsIsHave(int id, int count, bool b) {}
}
