using UnityEngine;
using pb;

/// <summary>
/// Empty panel; Start and Update do nothing.
/// </summary>
public class TeamPanel : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
