using UnityEngine;

/// <summary>
/// Game Center, on builds that use it (Global.isGameCenter): the local user is the player's
/// Game Center account, whose id names a guest (CreationRole, LoginCtrl).
/// </summary>
public static class GameCenterManager
{
	public static void Init()
	{
		if (!Global.isGameCenter)
			return;
		Debug.Log("GameCenterManager::Init() id=" + Social.localUser.id + " authenticated=" + Social.localUser.authenticated);
	}
}
