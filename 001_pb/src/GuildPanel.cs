/*
 * Top-level guild screen: it shows either the join-guild subpage or the in-guild subpage depending
 * on PlayerData.playerInfo.isInGuild, and its help and close buttons switch scenes; the static
 * instance points at the live panel.
 */
using UnityEngine;

public class GuildPanel : MonoBehaviour {

	public static GuildPanel instance;

	private GameObject thisGO;
	private Transform thisTF;

	private GameObject joinBefore;
	private GameObject joinAfter;
	private JoinGuildBefore jgb;
	private JoinGuildAfter jga;
	
	void Awake() {
		instance = this;
		thisTF = transform;
		thisGO = gameObject;

		UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
		UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
			
		joinBefore = thisTF.Find("Joinbefore").gameObject;
		// Both subpage components are added at runtime and start hidden; Init later shows exactly
		// one of them.
		jgb = joinBefore.AddComponent<JoinGuildBefore>();
			
		joinAfter = thisTF.Find("Joinafter").gameObject;
		jga = joinAfter.AddComponent<JoinGuildAfter>();

		joinAfter.SetActive(false);
		joinBefore.SetActive(false);
	}
	
	void Start() {
		Init();
	}

	// 初始化
	public void Init() {
        // Init calls the chosen subpage's Init and toggles both pages, so calling it again
        // switches pages to match the current guild state.
        if (PlayerData.playerInfo.isInGuild)
        {
			jga.Init();
			joinAfter.SetActive(true);
			joinBefore.SetActive(false);
		}else {
			jgb.Init();
			joinAfter.SetActive(false);
			joinBefore.SetActive(true);
		}
	}
    
	public void ShowUIs() {
		thisGO.SetActive(true);
	}
	
	public void HideUIs() {
		thisGO.SetActive(false);
	}


	// 按钮
	private void OnBtnHelp(GameObject go) {
		// Records the guild scene in HelpPanel.enterScenes before loading the help scene.
		HelpPanel.enterScenes = SceneManager.Scenes.Guild;
		SceneManager.LoadToScene(SceneManager.Scenes.Help);
	}

	private void OnBtnClose(GameObject go) {
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
	}
	
	private void OnDestroy() {
		// Clears the static reference so it does not keep pointing at a destroyed panel.
		instance = null;
	}
}
