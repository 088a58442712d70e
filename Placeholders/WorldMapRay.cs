// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class WorldMapRay : UnityEngine.MonoBehaviour { public static WorldMapRay instance; public void CameraReset() {} }
