// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class MovCtrlSpring : UnityEngine.MonoBehaviour { public static MovCtrlSpring Begin(UnityEngine.GameObject go, UnityEngine.Vector3 pos, float strength) { return null; } }
