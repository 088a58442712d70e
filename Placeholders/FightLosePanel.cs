// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class FightLosePanel : UnityEngine.MonoBehaviour {}
