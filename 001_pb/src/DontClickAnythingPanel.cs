using UnityEngine;

/// <summary>
/// Full-screen blocker the guide puts up between two steps, so nothing is tapped until the next
/// arrow shows. At most one exists; a scene change removes it with the UI.
/// </summary>
public class DontClickAnythingPanel : MonoBehaviour
{
	static DontClickAnythingPanel instance;

	public static void ShowDontClickAnythingPanel()
	{
		if (null != instance)
		{
			return;
		}
		instance = UIManager.AddUI("guide/DontClickAnythingPanel").AddComponent<DontClickAnythingPanel>();
	}

	public static void HideDontClickAnythingPanel()
	{
		if (null == instance)
		{
			return;
		}
		UIManager.DeleteUI(instance.gameObject);
		instance = null;
	}

	void OnDestroy()
	{
		if (this == instance)
		{
			instance = null;
		}
	}
}
