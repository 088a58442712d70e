using UnityEngine;

/// <summary>
/// Defeat window at the end of a battle; confirming goes back to where the battle was started.
/// </summary>
public class FightLosePanel : MonoBehaviour
{
	void Awake()
	{
		UIEventListener.Get(transform.Find("ButtonOK").gameObject).onClick = OnBtnOK;
	}

	void OnBtnOK(GameObject go)
	{
		SceneManager.LoadToScene(b.BattlePlay.backScene);
	}
}
