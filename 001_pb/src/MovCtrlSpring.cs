using UnityEngine;

/// <summary>
/// Spring of the MovingControl carousel: moves its panel toward the target a little each frame,
/// keeping the clip region over the same window as MovingControl's drag does, and disables itself
/// once there.
/// </summary>
public class MovCtrlSpring : MonoBehaviour
{
	Transform mTrans;
	UIPanel mPanel;
	Vector3 target;
	float strength;

	/// <summary>
	/// Reuses the spring already on the object, so a new target replaces the old one.
	/// </summary>
	public static void Begin(GameObject go, Vector3 pos, float strength)
	{
		MovCtrlSpring sp = go.GetComponent<MovCtrlSpring>();
		if (null == sp)
		{
			sp = go.AddComponent<MovCtrlSpring>();
		}
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
	}

	void Awake()
	{
		mTrans = transform;
		mPanel = GetComponent<UIPanel>();
	}

	void Update()
	{
		// Each frame covers strength x deltaTime of the remaining way; within 0.1 units it snaps.
		Vector3 after = Vector3.Lerp(mTrans.localPosition, target, Mathf.Clamp01(strength * Time.deltaTime));
		if (Vector3.Distance(after, target) < 0.1f)
		{
			after = target;
			enabled = false;
		}
		mTrans.localPosition = after;
		Vector4 clipRange = mPanel.baseClipRegion;
		clipRange.x = -after.x;
		mPanel.baseClipRegion = clipRange;
	}
}
