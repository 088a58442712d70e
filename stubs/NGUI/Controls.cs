// Stands in for the NGUI plug-in's controls and events: UIEventListener, EventDelegate, UIToggle
// (with groups), UIProgressBar/UISlider/UIScrollBar, UIInput, UIButton, UIGrid, UIScrollView,
// SpringPanel and UICamera. The project's NGUI was modified: it has UIButton.currentUIButtion.
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.Own<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;
	public bool oneShot;

	public EventDelegate(Callback call) { mCallback = call; }

	public void Execute() { if (mCallback != null) mCallback(); }

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				del.Execute();
				if (del.oneShot && i < list.Count && list[i] == del) { list.RemoveAt(i); continue; }
			}
			i++;
		}
	}
}

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	public int group;
	public UIWidget activeSprite;
	public bool startsActive;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[System.NonSerialized] bool mIsActive = true;
	[System.NonSerialized] bool mStarted;

	/// Before Start the value is only remembered (Start applies it and tells onChange), but turning
	/// a group toggle on turns the rest of its group off then too. A group toggle is not switched
	/// off directly: turning another in its group on does that.
	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted || group == 0 || value || optionCanBeNone) Set(value);
		}
	}

	internal static void Reset() { list.Clear(); current = null; }

	// A prefab's toggle has its check mark assigned; a placeholder's gets a child sprite for it.
	void Awake() { if (activeSprite == null) activeSprite = transform.FindPath("Checkmark", true).gameObject.GetComponent<UISprite>(); }
	/// A toggle joins its group when it is enabled.
	void OnEnable()
	{
		// A placeholder's tab bar: its toggles are one group, as the prefab's tabs are.
		if (group == 0 && gameObject.placeholder && transform.parent != null && transform.parent.name == "TabBar")
			group = transform.parent.GetHashCode();
		list.Add(this);
	}
	void OnDisable() { list.Remove(this); }

	void Start()
	{
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	void OnClick() { if (enabled) value = !value; }

	void Set(bool state)
	{
		if (mStarted && mIsActive == state) return;
		if (group != 0 && state)
			foreach (UIToggle other in list.ToArray())
				if (other != this && other.group == group) other.Set(false);
		if (!mStarted)
		{
			mIsActive = state;
			startsActive = state;
			if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
			return;
		}
		mIsActive = state;
		if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
		if (current == null)
		{
			UIToggle tog = current;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = tog; }
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	public static UIProgressBar current;
	[SerializeField] protected float mValue = 1f;
	[SerializeField] float mAlpha = 1f;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	public float alpha { get { return mAlpha; } set { mAlpha = value; } }

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			if (current == null)
			{
				current = this;
				try { EventDelegate.Execute(onChange); }
				finally { current = null; }
			}
		}
	}
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }

public class UIInput : MonoBehaviour
{
	UILabel mLabel;
	[SerializeField] string mValue = "";

	/// A placeholder input stands for one whose prefab gives it its label.
	public UILabel label
	{
		get { if (mLabel == null && gameObject.placeholder) mLabel = GetComponentInChildren<UILabel>(); return mLabel; }
		set { mLabel = value; }
	}

	/// The typed text; the label shows it.
	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			if (label != null) label.text = mValue;
		}
	}
}

public class UIButton : MonoBehaviour
{
	/// The project's own addition to NGUI: the button touched last.
	public static UIButton currentUIButtion;

	void OnPress(bool isPressed) { if (isPressed) currentUIButtion = this; }
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive;
	public bool repositionNow;

	/// The children in name order (active ones only when hideInactive).
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	/// Lays the children out in a row, one cell apart, in name order.
	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; i++)
			list[i].localPosition = new Vector3(cellWidth * i, 0f, list[i].localPosition.z);
	}

	void Start() { Reposition(); }
	void Update() { if (repositionNow) Reposition(); }
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();
	public OnDragNotification onDragFinished;

	/// A drag moves the content with the pointer (the panel moves, its clip offset moves back).
	internal void Drag(Vector2 delta)
	{
		UIPanel panel = gameObject.Own<UIPanel>();
		if (panel != null) panel.MoveRelative(new Vector3(delta.x, delta.y, 0f));
		else transform.localPosition += new Vector3(delta.x, delta.y, 0f);
	}

	/// Back to the start of the content.
	public void ResetPosition()
	{
		UIPanel panel = gameObject.Own<UIPanel>();
		if (panel != null) panel.MoveRelative(new Vector3(panel.clipOffset.x, panel.clipOffset.y, 0f));
	}
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;

	/// Springs to the target at once, then stops, as the real one does on arrival.
	void Update()
	{
		UIPanel panel = gameObject.Own<UIPanel>();
		Vector3 relative = target - transform.localPosition;
		if (panel != null) panel.MoveRelative(relative);
		else transform.localPosition = target;
		enabled = false;
	}
}

public class UICamera : MonoBehaviour
{
	static Camera mCurrent;
	/// The camera of the current touch; the main camera when none was set.
	public static Camera currentCamera
	{
		get { return mCurrent != null ? mCurrent : Camera.main; }
		set { mCurrent = value; }
	}
}
