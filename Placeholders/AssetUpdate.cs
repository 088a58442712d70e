// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class AssetUpdate : UnityEngine.MonoBehaviour {}
