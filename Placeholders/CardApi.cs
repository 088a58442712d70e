// THROWAWAY placeholder for the build until the real class lands; deleted then.
using System.Collections.Generic;
public static class CardApi {
	public static bool GetCardIsOpen(int id) { return false; }
	public static int GetCardStarsCount(int id) { return 0; }
	public static int GetChapterStarsCount(int id) { return 0; }
	public static List<pb.FormationInfo> GetFormationInfoByID(int id) { return null; }
}
