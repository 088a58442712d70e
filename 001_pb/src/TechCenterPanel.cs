/*
 * Sets up the tech center screen with make, upgrade and queue tabs. Awake wires the help and close
 * buttons, attaches one shared change handler to all three toggles, adds the page components and
 * loads the upgrade page. Start plays the opening animations. When a tab is chosen, the handler
 * refreshes the make or queue page.
 */
using UnityEngine;
using pb;

//科技中心 页面
public class TechCenterPanel : MonoBehaviour
{
    private Transform thisTF;

    /// <summary>
    /// 制造科技页
    /// </summary>
    private UIToggle togMake;
    /// <summary>
    /// 升级科技页
    /// </summary>
    private UIToggle togUpgrade;
    /// <summary>
    /// 制造&升级队列页
    /// </summary>
    private UIToggle togQueue;
    private GameObject goMake;
    private GameObject goUpgrade;
    private GameObject goQueue;

    private TechMakePage techMake;
    private TechQueuePage techQueue;

    void Awake()
    {
        thisTF = transform;

        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

        EventDelegate togChange = new EventDelegate(OnToggleChange);

        togMake = thisTF.FindChild("TabBar/ToggleMake").GetComponent<UIToggle>();
        togMake.onChange.Add(togChange);

        togUpgrade = thisTF.FindChild("TabBar/ToggleUp").GetComponent<UIToggle>();
        togUpgrade.onChange.Add(togChange);
        // Upgrade is the default tab; Start switches to the queue tab when firstList is set.
        togUpgrade.value = true;

        togQueue = thisTF.FindChild("TabBar/ToggleQueue").GetComponent<UIToggle>();
        togQueue.onChange.Add(togChange);

        goMake = thisTF.Find("PageMake").gameObject;
        techMake = goMake.AddComponent<TechMakePage>();
        // The make page gets the queue toggle so it can switch to the queue tab after a successful
        // request.
        techMake.techQueueTog = togQueue;

        goQueue = thisTF.Find("PageQueue").gameObject;
        techQueue = goQueue.AddComponent<TechQueuePage>();

        goUpgrade = UIManager.AddUI("PageUpgrade", thisTF.Find("PageUp"));
        goUpgrade.transform.localPosition = Vector3.zero;
        // The static id is set before AddComponent; on an active object Unity runs the new
        // component's Awake within that call.
        PageUpgrade.id = TechConfig.techCenterID;
        goUpgrade.AddComponent<PageUpgrade>();
    }

    public static bool firstList = false;

    void Start()
    {
        // firstList is a one-shot flag, cleared when used.
        if (firstList)  //第一次点击到此界面 显示升级&制造队列
        {
            firstList = false;
            togQueue.value = true;
            iTween.ScaleFrom(goQueue,iTween.Hash("scale",Vector3.zero * 0.3f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuart));
        }
        else
        {
            iTween.ScaleFrom(goUpgrade,iTween.Hash("scale",Vector3.zero * 0.3f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuart));
        }

        iTween.ScaleFrom(thisTF.FindChild("TabBar").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
        iTween.ScaleFrom(thisTF.Find("bg").gameObject,iTween.Hash("scale",Vector3.zero * 0.3f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuart));
    }

    void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.TechCenter;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }

    /// <summary>
    /// Runs for every toggle that changes, on or off; only the tab that is now on and whose page is
    /// active in the hierarchy acts, and the upgrade tab only logs.
    /// </summary>
    void OnToggleChange()
    {
        if (togMake.value && goMake.activeInHierarchy)
        {
            Debug.Log("@dev===>make");
            techMake.ShowCurrTechInfo();
        }
        else if (togUpgrade.value && goUpgrade.activeInHierarchy)
        {
            Debug.Log("@dev===>up");
        }
        else if (togQueue.value && goQueue.activeInHierarchy)
        {
            Debug.Log("@dev===>queue");
            techQueue.InitTechQueue();
        }
    }
}
