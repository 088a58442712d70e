using UnityEngine;

/// <summary>
/// 界面管理: the UI root of the scene, UI and model prefabs made from Resources, and
/// the looks of pictures and buttons.
/// </summary>
public static class UIManager
{
	public static Transform rootTransForm;

	private static readonly Color grayColor = new Color(0.5f, 0.5f, 0.5f);

	/// <summary>
	/// Makes the UI root, with the UI camera as its child "Camera", when the scene has none; later
	/// calls return the same root until a scene load destroys it.
	/// </summary>
	public static Transform AddRoot()
	{
		if (!rootTransForm)
		{
			GameObject root = new GameObject("UIRoot");
			GameObject camera = new GameObject("Camera");
			camera.AddComponent<Camera>();
			camera.AddComponent<UICamera>();
			camera.transform.parent = root.transform;
			rootTransForm = root.transform;
		}
		return rootTransForm;
	}

	public static GameObject AddUI(string name)
	{
		return AddUI(name, null);
	}

	/// <summary>
	/// Makes the prefab Resources/&lt;name&gt; under parent, or under the UI root when parent is
	/// null. The copy is named as the engine names copies ("LoginScene/LoginPanel" gives
	/// "LoginPanel(Clone)").
	/// </summary>
	public static GameObject AddUI(string name, Transform parent)
	{
		GameObject add = Instantiate(name);
		Transform addTF = add.transform;
		addTF.parent = parent != null ? parent : AddRoot();
		addTF.localPosition = Vector3.zero;
		addTF.localScale = Vector3.one;
		add.SetActive(true);
		return add;
	}

	/// <summary>
	/// Makes a 3-D model prefab at the parent's origin; its own rotation and scale are kept.
	/// </summary>
	public static GameObject AddModel(string name, Transform parent)
	{
		GameObject add = Instantiate(name);
		Transform addTF = add.transform;
		addTF.parent = parent;
		addTF.localPosition = Vector3.zero;
		return add;
	}

	public static void DeleteUI(GameObject go)
	{
		Object.Destroy(go);
	}

	private static GameObject Instantiate(string name)
	{
		GameObject prefab = Resources.Load<GameObject>(name);
		if (!prefab)
		{
			Debug.LogError("UIManager::AddUI, " + name + " load failed!!");
		}
		return Object.Instantiate(prefab);
	}

	public static void LoadPicture(UISprite sprite, string name)
	{
		LoadPicture(sprite, name, false);
	}

	/// <summary>
	/// Shows the named sprite; pixelPerfect sizes the widget to the sprite.
	/// </summary>
	public static void LoadPicture(UISprite sprite, string name, bool pixelPerfect)
	{
		sprite.spriteName = name;
		if (pixelPerfect)
		{
			sprite.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Greys the button's colour only: it still takes touches, and its handler makes its own checks.
	/// </summary>
	public static void SetButtonColorToGray(GameObject go)
	{
		go.GetComponent<UISprite>().color = grayColor;
	}

	public static void ResetButtonColorToNormal(GameObject go)
	{
		go.GetComponent<UISprite>().color = Color.white;
	}

	public static void SetPictureColorToGray(UISprite sprite)
	{
		sprite.color = grayColor;
	}

	public static void ResetPictureColorToNormal(UISprite sprite)
	{
		ResetPictureColorToNormal(sprite, Color.white);
	}

	public static void ResetPictureColorToNormal(UISprite sprite, Color color)
	{
		sprite.color = color;
	}

	/// <summary>
	/// A button takes touches through its collider, as in NGUI.
	/// </summary>
	public static void SetUIButtonEnabled(GameObject go, bool enabled)
	{
		go.GetComponent<Collider>().enabled = enabled;
	}

	/// <summary>
	/// The sprite the button shows when it is not pressed: the button's own UISprite.
	/// </summary>
	public static void SetUIButtonNormalSprite(UIButton button, string spriteName)
	{
		button.GetComponent<UISprite>().spriteName = spriteName;
	}

	/// <summary>
	/// NetService disables the button last clicked while its request is out, and enables it again
	/// when a packet comes in.
	/// </summary>
	public static void DisableCurrentUIButton()
	{
		if (UIButton.currentUIButtion)
		{
			SetUIButtonEnabled(UIButton.currentUIButtion.gameObject, false);
		}
	}

	public static void EnabledCurrentUIButton()
	{
		if (UIButton.currentUIButtion)
		{
			SetUIButtonEnabled(UIButton.currentUIButtion.gameObject, true);
		}
	}

	public static string GetRoleHeadPicPath(bool isMale)
	{
		return isMale ? "head_man" : "head_woman";
	}
}
