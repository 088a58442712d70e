using UnityEngine;
using System.Collections;

/// <summary>
/// Update screen shown when the server list names another version: takes that version as the
/// client's, then starts the game the way AssetUpdateLevel.DirectStart does.
/// </summary>
public class AssetUpdate : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(UpdateAssets());
	}

	IEnumerator UpdateAssets()
	{
		string sVersion = LoginData.serverJsonData[LocalDataer.lastLoginServerIndex]["Version"].ToString().Trim();
		AssetManager.UpdateClientVersion(sVersion);
		yield return new WaitForEndOfFrame();

		GameObject go = new GameObject();
		go.AddComponent<GameDriver>();
		yield return new WaitForEndOfFrame();

		SceneManager.LoadToScene(SceneManager.Scenes.Login);
		Destroy(gameObject);
	}
}
