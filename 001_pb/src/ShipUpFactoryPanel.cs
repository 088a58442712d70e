/*
 * Hosts the ship upgrade workshop screen with build, upgrade and queue tabs. Awake wires the help
 * and close buttons, attaches the build and queue page components and instantiates the upgrade
 * page with the static building id. All three tab toggles share one handler, which refreshes the
 * build or queue page when its tab is on and visible.
 */
using UnityEngine;

//舰船升级车间
public class ShipUpFactoryPanel : MonoBehaviour
{

    /// <summary>
    /// Workshop building ID, set before this panel loads; the build page reads it for the level
    /// check and it is passed on to PageUpgrade.
    /// </summary>
    public static int id;
    private Transform thisTF;

    private UIToggle togMake, togUpgrade, togQueue;
    private GameObject goMake, goUpgrade, goQueue;

    private ShipUpFactoryMakePage sufmp;
    private ShipUpFactoryQueuePage sufqp;

    void Awake()
    {
        thisTF = transform;

        //实例化事件
        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

        EventDelegate toggleChange = new EventDelegate(OnToggleChange);

        //实例化Toggle
        togMake = thisTF.FindChild("TabBar/ToggleMake").GetComponent<UIToggle>();
        togMake.onChange.Add(toggleChange);
        togUpgrade = thisTF.FindChild("TabBar/ToggleUp").GetComponent<UIToggle>();
        // The upgrade tab starts selected.
        togUpgrade.value = true;
        togUpgrade.onChange.Add(toggleChange);
        togQueue = thisTF.FindChild("TabBar/ToggleQueue").GetComponent<UIToggle>();
        togQueue.onChange.Add(toggleChange);

        //实例化页面
        goMake = thisTF.Find("PageMake").gameObject;
        sufmp = goMake.AddComponent<ShipUpFactoryMakePage>();
        // Given before the page's Start runs, so the page can switch to the queue tab after a
        // successful request.
        sufmp.togQueue = togQueue;

        goQueue = thisTF.Find("PageQueue").gameObject;
        sufqp = goQueue.AddComponent<ShipUpFactoryQueuePage>();


        goUpgrade = UIManager.AddUI("PageUpgrade", thisTF.Find("PageUp"));
        goUpgrade.transform.localPosition = Vector3.zero;
        // Set before AddComponent because Unity runs the new component's Awake inside
        // AddComponent.
        PageUpgrade.id = id;
        goUpgrade.AddComponent<PageUpgrade>();
    }

    void Start()
    {

        // Vector3.zero * 0.3f is still zero, so these three objects grow from nothing to their
        // current scale over half a second.
        iTween.ScaleFrom(goUpgrade, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
        iTween.ScaleFrom(thisTF.FindChild("TabBar").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
        iTween.ScaleFrom(thisTF.Find("bg").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
    }

    void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.ShipUpFactory;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }

    void OnToggleChange()
    {
        Debug.Log("OnToggleChange() " + togMake.value + "  " + togUpgrade.value + "  " + togQueue.value);
        // One delegate serves all three toggles, and the activeInHierarchy checks let only a
        // visible page refresh.
        if (togMake.value && goMake.activeInHierarchy)
        {
            sufmp.InitMakePage();
        }
        else if (!(togUpgrade.value && goUpgrade.activeInHierarchy) && togQueue.value && goQueue.activeInHierarchy)
        {
            sufqp.InitShipMakeQueue();
        }
    }
}
