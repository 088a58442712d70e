/*
 * Hosts the formation screen: a tab bar switches between the deploy, team and repair pages, and a
 * generated-layout page can replace the deploy page. Awake attaches the page components and wires
 * one shared toggle callback. Start picks the opening page from static flags and scales it in.
 * Other scenes set the statics before loading, and OnDestroy clears instance and two of the flags.
 * The static instance lets page scripts such as FormationRepair refresh the repair badge.
 */
using UnityEngine;

/// <summary>
/// 编队主面板.
/// </summary>
public class FormationPanel : MonoBehaviour
{
    public static FormationPanel instance = null;

    /// <summary>
    /// Records which screen opened this panel. OnBtnClose returns to the matching scene, and Start
    /// auto-selects the repair tab only for DEFEND.
    /// </summary>
    public enum DeployType
    {
        PVE,
        PVP,
        DEFEND
    }

    public static bool isCardDeploy;
    public static bool firstTeam;
    public static DeployType currDeployType;

    private Transform thisTF;
    private UIToggle togDeploy;
    private UIToggle togTeam;
    private UIToggle togRepair;
    private GameObject goDeploy;
    private GameObject goGen;
    private GameObject goTeam;
    private GameObject goRepair;
    private UILabel title;
    private UISprite repairTips;

    private void Awake()
    {
        instance = this;
        thisTF = transform;

        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

        // All three toggles share one delegate, so OnToggleChange has to work out which tab is now
        // on.
        EventDelegate myEvent = new EventDelegate(OnToggleChange);
        Transform TabBar = thisTF.Find("TabBar");
        togDeploy = TabBar.FindChild("togDeploy").GetComponent<UIToggle>();
        togDeploy.onChange.Add(myEvent);
        togTeam = TabBar.FindChild("togTeam").GetComponent<UIToggle>();
        togTeam.onChange.Add(myEvent);
        togRepair = TabBar.FindChild("togRepair").GetComponent<UIToggle>();
        togRepair.onChange.Add(myEvent);
        repairTips = TabBar.Find("togRepair/Sprite").GetComponent<UISprite>();

        goDeploy = thisTF.Find("PageDeploy").gameObject;
        goDeploy.AddComponent<FormationDeploy>().teamTog = togTeam;

        goGen = thisTF.Find("PageGen").gameObject;
        goGen.AddComponent<FormationGen>();

        goRepair = thisTF.Find("PageRepair").gameObject;
        goRepair.AddComponent<FormationRepair>();

        goTeam = thisTF.Find("PageTeam").gameObject;
        goTeam.AddComponent<FormationTeam>();

        title = thisTF.Find("bg/Label").GetComponent<UILabel>();
    }

    private void Start()
    {
        // While a tutorial guide is running, the opening animations, tab preselection and repair
        // badge update are all skipped.
        if (GuideManager.nowGuide != null)
        {
            return;
        }

        //检查新手引导
        if (firstTeam)
        {
            // firstTeam is consumed here, so a later opening does not jump to the team tab again.
            firstTeam = false;
            togTeam.value = true;
            iTween.ScaleFrom(goTeam, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        }
        // 启动初始检查是否有维修舰队
        else if (PlayerData.playerInfo.warshipRepairInfo.Count != 0 && currDeployType == DeployType.DEFEND)
        {
            togRepair.value = true;
            iTween.ScaleFrom(goRepair, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        }
        else
        {
            iTween.ScaleFrom(goDeploy, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        }
        // The background and tab bar scale in from zero over 0.5 seconds, alongside whichever page
        // was chosen.
        iTween.ScaleFrom(thisTF.Find("bg").gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        iTween.ScaleFrom(thisTF.Find("TabBar").gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));

        UpdateRepairTips();
    }

    private void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.Formation;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    private void OnBtnClose(GameObject go)
    {
        // There is no default branch, so a deploy type outside these three cases leaves the panel
        // open.
        switch (currDeployType)
        {
            case DeployType.PVE:
                MapPanel.ShowType = 1;
                SceneManager.LoadToScene(SceneManager.Scenes.Map);
                break;
            case DeployType.PVP:
                SceneManager.LoadToScene(SceneManager.Scenes.WorldMap);
                break;
            case DeployType.DEFEND:
                SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
                break;
        }
    }

    private void OnToggleChange()
    {
        // Any tab change first hides the generated-layout page.
        if (goGen.activeInHierarchy)
        {
            goGen.SetActive(false);
        }

        // UIToggle onChange fires for the toggle switching off as well as the one switching on.
        // Only the toggle that is now on, and whose page is active, sets the title.
        if (togDeploy.value && goDeploy.activeInHierarchy)
        {
            title.text = LangConfig.GetString("L0089");
        }
        else if (togTeam.value && goTeam.activeInHierarchy)
        {
            title.text = LangConfig.GetString("L0090");
        }
        else if (togRepair.value && goRepair.activeInHierarchy)
        {
            title.text = LangConfig.GetString("L0091");
        }
    }

    /// <summary>
    /// 强制显示出编队界面.
    /// </summary>
    public void ShowTeam()
    {
        togTeam.value = true;
    }

    /// <summary>
    /// 显示自动编队阵型界面.
    /// </summary>
    public void ShowGen()
    {
        // ShowGen and ShowDeploy swap the two pages directly and leave the tab toggles as they
        // were.
        goDeploy.SetActive(false);
        goGen.SetActive(true);
    }

    /// <summary>
    /// 显示回部署界面.
    /// </summary>
    public void ShowDeploy()
    {
        goDeploy.SetActive(true);
        goGen.SetActive(false);
    }

    /// <summary>
    /// 更新是否有维修船队需要领取.
    /// </summary>
    public void UpdateRepairTips()
    {
        if (PlayerData.playerInfo.warshipRepairInfo.Count == 0)
        {
            // The badge is hidden through alpha rather than by deactivation, so its object stays
            // active.
            repairTips.alpha = 0;
        }
        else
        {
            repairTips.alpha = 1;
        }
    }

    private void OnDestroy()
    {
        instance = null;
        // After this, each opening starts with isCardDeploy and firstTeam false unless they are
        // set again before loading. currDeployType is left as is.
        isCardDeploy = false;
        firstTeam = false;
    }
}
