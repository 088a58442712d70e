/*
 * Starts the game by adding the engine component on Awake.
 */
using UnityEngine;

/// <summary>
/// 游戏入口
/// </summary>
public class GameDriver : MonoBehaviour
{
	
	void Awake()
	{
		Debug.Log("GameDriver:: Awake()");
		gameObject.AddComponent<GameEngine.GameEngine>();
	}
	
}
