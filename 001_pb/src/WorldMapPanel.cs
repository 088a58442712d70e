using UnityEngine;

/// <summary>
/// World-map HUD: the coordinates of the map centre and the buttons for the bookmarks, the
/// intelligence screen and the way home. The places themselves belong to WorldMapRay.
/// </summary>
public class WorldMapPanel : MonoBehaviour
{
	public static WorldMapPanel instance;

	private Transform thisTF;
	private GameObject[] uis;
	private UILabel labPos;

	void Awake()
	{
		instance = this;
		thisTF = transform;
		UIEventListener.Get(thisTF.Find("AnchorBL/BtnHome").gameObject).onClick = OnBtnHome;
		UIEventListener.Get(thisTF.Find("AnchorBR/BtnCollect").gameObject).onClick = OnBtnCollect;
		UIEventListener.Get(thisTF.Find("AnchorBR/BtnIntelligence").gameObject).onClick = OnBtnIntelligence;
		labPos = thisTF.Find("AnchorTL/pos").GetComponent<UILabel>();
		uis = new GameObject[] {
			thisTF.Find("AnchorTL").gameObject,
			thisTF.Find("AnchorBL").gameObject,
			thisTF.Find("AnchorBR").gameObject
		};
	}

	void Update()
	{
		labPos.text = "X" + WorldMapManager.currCameraPos.x.ToString() + "    Y" + WorldMapManager.currCameraPos.y.ToString();
	}

	/// <summary>
	/// Hidden while a target card covers the map.
	/// </summary>
	public void HideUIs()
	{
		for (int i = 0; i < uis.Length; i++)
		{
			uis[i].SetActive(false);
		}
	}

	public void ShowUIs()
	{
		for (int i = 0; i < uis.Length; i++)
		{
			uis[i].SetActive(true);
		}
	}

	void OnBtnHome(GameObject go)
	{
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}

	void OnBtnCollect(GameObject go)
	{
		WindowsManager.LoadWindow(WindowsManager.Windows.Collect);
	}

	void OnBtnIntelligence(GameObject go)
	{
		SceneManager.LoadToScene(SceneManager.Scenes.Intelligence);
	}

	void OnDestroy()
	{
		instance = null;
	}
}
