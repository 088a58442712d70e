// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class PageUpgrade : UnityEngine.MonoBehaviour { public static int id; }
