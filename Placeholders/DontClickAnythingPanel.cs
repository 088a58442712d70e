// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class DontClickAnythingPanel : UnityEngine.MonoBehaviour { public static void ShowDontClickAnythingPanel() {} public static void HideDontClickAnythingPanel() {} }
