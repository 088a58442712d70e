using UnityEngine;

/// <summary>
/// 资源管理: the game's assets (design tables, prefabs, scenes) are built into the player and
/// read through Resources; the client version is kept in PlayerPrefs.
/// </summary>
public static class AssetManager
{
	private const string versionKey = "ClientVersion";

	/// <summary>
	/// Loads Resources/&lt;name&gt; as the given type; a null type loads it as a TextAsset (the
	/// design tables), whose ToString() is its text.
	/// </summary>
	public static Object LoadAsset(string name, System.Type type)
	{
		if (type == null)
		{
			type = typeof(TextAsset);
		}
		Object asset = Resources.Load(name, type);
		if (!asset)
		{
			Debug.LogError("AssetManager::LoadAsset, " + name + " load failed!!");
		}
		return asset;
	}

	/// <summary>
	/// 加载场景资源. Scenes are built into the player, so nothing has to be fetched before the
	/// caller's Application.LoadLevel.
	/// </summary>
	public static void LoadScene(string name)
	{
		Debug.Log("AssetManager::LoadScene() " + name);
	}

	public static string GetClientVersion()
	{
		return PlayerPrefs.GetString(versionKey, Global.version);
	}

	public static void UpdateClientVersion(string version)
	{
		PlayerPrefs.SetString(versionKey, version);
		PlayerPrefs.Save();
	}
}
