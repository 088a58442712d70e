// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class FightWinPanel : UnityEngine.MonoBehaviour {}
