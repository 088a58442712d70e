// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class WorldMapPanel : UnityEngine.MonoBehaviour { public static WorldMapPanel instance; public void HideUIs() {} public void ShowUIs() {} }
