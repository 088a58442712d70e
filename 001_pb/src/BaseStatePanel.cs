/*
 * Sets up the base-state screen. Awake finds the help and close buttons and the three tab toggles,
 * and attaches ResStatePage, BuffStatePage and BuildStatePage components to their page objects.
 * Start then plays iTween scale-from animations on the build page, the tab bar and the background.
 * The help button records BaseState in HelpPanel.enterScenes before loading the Help scene, and
 * the close button loads MainCity.
 */
using UnityEngine;

public class BaseStatePanel : MonoBehaviour {

	Transform thisTF;
	private	UIToggle	togResource;
	private	UIToggle	togBuff;
	private UIToggle	togBuild;

	GameObject	goResource;
	GameObject	goBuff;
	GameObject	goBuild;

	void Awake ()
	{
		thisTF = transform;
		UIEventListener.Get (thisTF.Find ("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
		UIEventListener.Get (thisTF.Find ("AnchorTR/Button").gameObject).onClick = OnBtnClose;

		// One EventDelegate is shared by all three toggles, so any tab change calls the same
		// OnToggleChange handler.
		EventDelegate  togChangeDel = new EventDelegate (OnToggleChange);
		togResource	=	thisTF.FindChild ("TabBar/ToggleRes").GetComponent<UIToggle> ();
		togResource.onChange.Add (togChangeDel);

		togBuff		=	thisTF.FindChild ("TabBar/ToggleBuff").GetComponent<UIToggle> ();
		togBuff.onChange.Add (togChangeDel);

		togBuild	=	thisTF.FindChild ("TabBar/ToggleBuild").GetComponent<UIToggle> ();
		togBuild.onChange.Add (togChangeDel);

		goResource	=	 thisTF.Find ("ResourcePage").gameObject;
		goResource.AddComponent<ResStatePage> ();
		goBuff	=	thisTF.Find ("BuffPage").gameObject;
		goBuff.AddComponent<BuffStatePage> ();
		goBuild	=	thisTF.Find ("BuildPage").gameObject;
		goBuild.AddComponent<BuildStatePage> ();
	}

	void Start ()
	{
		iTween.ScaleFrom (goBuild, iTween.Hash (	
			"scale", Vector3.zero * 0.3f, 
			"time", 0.5f, 
			"easetype", iTween.EaseType.easeInOutQuart));

		iTween.ScaleFrom (thisTF.FindChild ("TabBar").gameObject, iTween.Hash (
			"scale", Vector3.zero * 0.3f, 
			"time", 0.5f, 
			"easetype", iTween.EaseType.easeInOutQuart));
		
		iTween.ScaleFrom (thisTF.Find ("bg").gameObject, iTween.Hash (
			"scale", Vector3.zero * 0.3f, 
			"time", 0.5f, 
			"easetype", iTween.EaseType.easeInOutQuart));
	}
	void OnBtnHelp(GameObject go)
	{
		HelpPanel.enterScenes = SceneManager.Scenes.BaseState;
		SceneManager.LoadToScene(SceneManager.Scenes.Help);
	}
	void OnBtnClose (GameObject go)
	{
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}
	void OnToggleChange()
	{

	}
}
