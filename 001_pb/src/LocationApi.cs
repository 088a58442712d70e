using UnityEngine;

/// <summary>
/// Where a ship stands in the fight scene: one object per side and slot, "/Location/Left/1" to
/// "/Location/Right/7".
/// </summary>
public static class LocationApi
{
	public static Transform GetTransform(b.Actor actor)
	{
		return GameObject.Find("/Location/" + (actor.isLeft ? "Left" : "Right") + "/" + actor.locIndex).transform;
	}
}
