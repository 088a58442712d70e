// THROWAWAY placeholder for the build until the real class lands; deleted then.
namespace b { public class BattlePlay : UnityEngine.MonoBehaviour {
	public static CameraType nowCameraType;
	public static void ShowCardBattle(pb.BattleCardRep rep) {}
	public static void ShowReplay(pb.BattleContent c) {}
	public static void ShowGameMoive() {}
} }
