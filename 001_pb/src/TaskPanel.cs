/*
 * Sets up the task screen. It wires the help and close buttons, hooks the three tab toggles to
 * OnToggleChange, and attaches PlotlineTaskPage, DailyTaskPage, AchievementTaskPage and
 * TaskRewardTips to child objects at runtime.
 */
using UnityEngine;

public class TaskPanel : MonoBehaviour {
    Transform thisTF;
    UIToggle togPlotline;
    UIToggle togDaily;
    UIToggle togAchievement;
    GameObject plotlinePage;
    void Awake() {
        thisTF = transform;
        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
        EventDelegate taskToggle = new EventDelegate(OnToggleChange);
        togPlotline = thisTF.FindChild("Toggle/togPlotline").GetComponent<UIToggle>();
        togPlotline.onChange.Add(taskToggle);
        togDaily = thisTF.FindChild("Toggle/togDaily").GetComponent<UIToggle>();
        togDaily.onChange.Add(taskToggle);
        togAchievement = thisTF.FindChild("Toggle/togAchievement").GetComponent<UIToggle>();
        togAchievement.onChange.Add(taskToggle);
        plotlinePage = thisTF.Find("PlotlinePage").gameObject;
        // All three pages are attached here, whichever tab is selected.
        plotlinePage.AddComponent<PlotlineTaskPage>();
        thisTF.Find("DailyPage").gameObject.AddComponent<DailyTaskPage>();
        thisTF.Find("AchievementPage").gameObject.AddComponent<AchievementTaskPage>();
        GameObject coinGo = thisTF.Find("Tips").gameObject;
        // Tips is switched on before TaskRewardTips is added, so the component's Awake runs as
        // soon as it is added.
        coinGo.SetActive(true);
        coinGo.AddComponent<TaskRewardTips>();
    }
	// Use this for initialization
	void Start () {
		// The scale-in animation is skipped only when the current guide's ID is 410.
		if (GuideManager.nowGuide == null || GuideManager.nowGuide.ID != 410) {
			iTween.ScaleFrom(plotlinePage, iTween.Hash("scale", Vector3.zero* 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
            iTween.ScaleFrom(thisTF.Find("Toggle").gameObject, iTween.Hash("scale", Vector3.zero* 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
            iTween.ScaleFrom(thisTF.Find("bg").gameObject, iTween.Hash("scale", Vector3.zero* 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        }
	}

	void OnBtnHelp(GameObject go) {
		// Records the task scene as where Help was entered from, before loading Help.
		HelpPanel.enterScenes = SceneManager.Scenes.Task;
		SceneManager.LoadToScene(SceneManager.Scenes.Help);
	}

	void OnBtnClose(GameObject go) {
		SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }
    void OnToggleChange() {
        if (togPlotline.value) {
        }
        else if (togDaily.value) {
        }
        else if (togAchievement.value) {
        }
    }
}
