/*
 * Runs a three-tab factory screen (make, upgrade, queue) and routes tab clicks to the page behind
 * each tab. Awake wires the buttons and attaches the page components. It picks the queue page type
 * from the static id and hands that id to PageUpgrade before adding it. Start skips its intro when
 * a guide is active. Otherwise it may open the queue tab first, consuming firstList, and plays
 * scale-from tweens. Only the queue tab does work when selected: it asks whichever queue page
 * exists to rebuild.
 */
using UnityEngine;
using pb;

public class ShipFactoryPanel : MonoBehaviour
{
	/// <summary>
	/// Awake reads this to choose the queue page type and copies it to PageUpgrade, so it must
	/// already hold the wanted value when this component wakes; the queue page also sends it as
	/// buildID.
	/// </summary>
	public static int id = 0;
	/// <summary>
	/// One-shot flag: when set, Start opens the queue tab and clears it, so the next opening starts
	/// on the upgrade tab again.
	/// </summary>
	public static bool firstList = false;
	
	private Transform thisTF;	

	private UIToggle togMake;
	private UIToggle togUpgrade;
	private UIToggle togQueue;
	
	private GameObject goMake;
	private GameObject goUpgrade;
	private GameObject goQueue;
	
	private ShipFactoryQueuePage sfqp;
	/// <summary>
	/// Awake sets only one of sfqp and ssfqp, by the same id test that OnToggleClick uses to choose
	/// which one to call, so id must not change while this panel lives.
	/// </summary>
	private SecondShipFactoryQueuePage ssfqp;
	
	void Awake()
	{
		thisTF = transform;
		
		UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
		UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
		
		togMake = thisTF.FindChild("TabBar/ToggleMake").GetComponent<UIToggle>();
		UIEventListener.Get(togMake.gameObject).onClick = OnToggleClick;
		
		togUpgrade = thisTF.FindChild("TabBar/ToggleUp").GetComponent<UIToggle>();
		UIEventListener.Get(togUpgrade.gameObject).onClick = OnToggleClick;
		// The upgrade tab is the default selection.
		togUpgrade.value = true;
		
		togQueue = thisTF.FindChild("TabBar/ToggleQueue").GetComponent<UIToggle>();
		UIEventListener.Get(togQueue.gameObject).onClick = OnToggleClick;
		
		goMake = thisTF.Find("PageMake").gameObject;
		goMake.AddComponent<ShipFactoryMakePage>().sfp = this;
		
		goQueue = thisTF.Find("PageQueue").gameObject;
		if(id == 4)
		{
			sfqp = goQueue.AddComponent<ShipFactoryQueuePage>();
		}else
		{
			ssfqp = goQueue.AddComponent<SecondShipFactoryQueuePage>();
		}
				
		goUpgrade = UIManager.AddUI("PageUpgrade", thisTF.Find("PageUp"));
		goUpgrade.transform.localPosition = Vector3.zero;	
		// Assigned before AddComponent because Unity runs the new component's Awake inside
		// AddComponent on an active object.
		PageUpgrade.id = ShipFactoryPanel.id;
		goUpgrade.AddComponent<PageUpgrade>();
	}
	
	void Start()
	{	
		Debug.Log("shipfactory id" + ShipFactoryPanel.id);
		
		// While a guide runs, no tab is switched and no tween plays.
		if(GuideManager.nowGuide != null)
			return;
		
		if(firstList)
		{
			firstList = false;
			// A direct call rather than a real click: it selects the queue tab and rebuilds the
			// queue page.
			OnToggleClick(togQueue.gameObject);
			
			iTween.ScaleFrom(goQueue, iTween.Hash(
			"scale", Vector3.zero * 0.3f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutBack));
		}else
		{
			iTween.ScaleFrom(goUpgrade, iTween.Hash(
			"scale", Vector3.zero * 0.3f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutBack));
		}
			
		iTween.ScaleFrom(thisTF.FindChild("TabBar").gameObject, iTween.Hash(
		"scale", Vector3.zero * 0.3f,
		"time", 0.5f,
		"easetype", iTween.EaseType.easeOutBack));
		
		iTween.ScaleFrom(thisTF.Find("bg").gameObject, iTween.Hash(
		"scale", Vector3.zero * 0.3f,
		"time", 0.5f,
		"easetype", iTween.EaseType.easeOutBack));
	}

	void OnBtnHelp(GameObject go)
	{
		HelpPanel.enterScenes = SceneManager.nowScene;
		SceneManager.LoadToScene(SceneManager.Scenes.Help);
	}
	
	void OnBtnClose(GameObject go)
	{
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}
	
	public void ToQueuePage()
	{
		OnToggleClick(togQueue.gameObject);
	}
	
	void OnToggleClick(GameObject go)
	{
		// The clicked toggle is switched on before the three values are read, so the checks below
		// see the new selection.
		go.GetComponent<UIToggle>().value = true;
		
		Debug.Log("OnToggleChange() " + togMake.value + "  "+ togUpgrade.value + "  " + togQueue.value);
				
		// The make and upgrade branches are empty; only the queue tab, with its page object
		// active, triggers a rebuild.
		if( togMake.value && goMake.activeInHierarchy )
		{
			
		}
		else if( togUpgrade.value && goUpgrade.activeInHierarchy )
		{
			
		}
		else if( togQueue.value && goQueue.activeInHierarchy )
		{
			if(id == 4)
			{
				sfqp.InitShipMakeQueue();
			}else
			{
				ssfqp.InitShipMakeQueue();
			}
			
		}
	}
}
