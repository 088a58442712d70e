using UnityEngine;

/// <summary>
/// Game Center: signs the local user in once the player is in the game, on builds that use it.
/// </summary>
public static class GameCenterManager
{
	public static void Init()
	{
		if (!Global.isGameCenter)
			return;
		Social.localUser.Authenticate(delegate(bool success) {
			Debug.Log("GameCenterManager::Init() " + success + " id=" + Social.localUser.id);
		});
	}
}
