// THROWAWAY placeholder for the build until the real class lands; deleted then.
using UnityEngine;
public static class UIManager {
	public static Transform rootTransForm;
	public static GameObject AddUI(string name) { return null; }
	public static GameObject AddUI(string name, Transform parent) { return null; }
	public static GameObject AddModel(string name, Transform parent) { return null; }
	public static Transform AddRoot() { return null; }
	public static void DeleteUI(GameObject go) {}
	public static void LoadPicture(UISprite s, string name) {}
	public static void LoadPicture(UISprite s, string name, bool b) {}
	public static void SetButtonColorToGray(GameObject go) {}
	public static void ResetButtonColorToNormal(GameObject go) {}
	public static void SetPictureColorToGray(UISprite s) {}
	public static void ResetPictureColorToNormal(UISprite s) {}
	public static void ResetPictureColorToNormal(UISprite s, Color c) {}
	public static void SetUIButtonEnabled(GameObject go, bool b) {}
	public static void SetUIButtonNormalSprite(UIButton b, string s) {}
	public static void DisableCurrentUIButton() {}
	public static void EnabledCurrentUIButton() {}
	public static string GetRoleHeadPicPath(bool isMale) { return null; }
}
