/*
 * Attaches to an object but does nothing, since both Start and Update are empty.
 */
using UnityEngine;

/// <summary>
/// 军团面板.
/// </summary>
public class GuildHomePage : MonoBehaviour
{
    private void Start()
    {
	
	}
	
    private void Update()
    {
	
	}
}
