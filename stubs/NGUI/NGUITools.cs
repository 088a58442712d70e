// Stands in for the NGUI plug-in's helpers NGUITools and NGUIMath. The project's NGUI was
// modified: NGUITools has soundPlayCallback.
using UnityEngine;

public static class NGUITools
{
	/// The project's own addition to NGUI: who plays NGUI's sounds.
	public static System.Action<AudioClip, float> soundPlayCallback;

	/// A copy of the prefab under the parent, at the parent's origin.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.gameObject.Own<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }
}

public static class NGUIMath
{
	/// The box around every widget at or under the transform (position and size of each).
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		if (trans == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = trans.gameObject.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(trans.position, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		foreach (UIWidget w in widgets)
		{
			Vector3 p = w.transform.position;
			Vector3 half = new Vector3(w.width / 2f, w.height / 2f, 0f);
			min = new Vector3(Mathf.Min(min.x, p.x - half.x), Mathf.Min(min.y, p.y - half.y), Mathf.Min(min.z, p.z));
			max = new Vector3(Mathf.Max(max.x, p.x + half.x), Mathf.Max(max.y, p.y + half.y), Mathf.Max(max.z, p.z));
		}
		return new Bounds((min + max) * 0.5f, max - min);
	}
}
