/*
 * Sets up the item factory screen with three tabs: make, upgrade and queue. Awake finds the tab
 * toggles and pages, attaches ItemMakePage and ItemQueuePage to existing scene objects, and loads
 * the upgrade page as a separate UI; Start then scales the panel in. One shared toggle handler
 * refreshes the make or queue page when that tab is on.
 */
using UnityEngine;

public class ItemFactoryPanel : MonoBehaviour 
{
    Transform thisTF;

    UIToggle togMake;
    UIToggle togUpgrade;
    UIToggle togQueue;

    GameObject goMake;
    GameObject goUpgrade;
    GameObject goQueue;

    ItemMakePage imp;
    ItemQueuePage iqp;

    void Awake()
    {
        thisTF = transform;

        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;


        EventDelegate ed = new EventDelegate(OnToggleChange);

        togMake = thisTF.FindChild("TabBar/ToggleMake").GetComponent<UIToggle>();
        togMake.onChange.Add(ed);

        togUpgrade = thisTF.FindChild("TabBar/ToggleUp").GetComponent<UIToggle>();
        togUpgrade.onChange.Add(ed);
        // Upgrade is the tab selected on entry.
        togUpgrade.value = true;

        togQueue = thisTF.FindChild("TabBar/ToggleQueue").GetComponent<UIToggle>();
        togQueue.onChange.Add(ed);

        goMake = thisTF.Find("PageMake").gameObject;
        imp = goMake.AddComponent<ItemMakePage>();
        imp.togQueue = togQueue;

        goQueue = thisTF.Find("PageQueue").gameObject;
        iqp = goQueue.AddComponent<ItemQueuePage>();

        goUpgrade = UIManager.AddUI("PageUpgrade", thisTF.Find("PageUp"));
        goUpgrade.transform.localPosition = Vector3.zero;
        // The static id is set before AddComponent, because on an active object the new
        // component's Awake runs inside that call.
        PageUpgrade.id = ItemConfig.itemFactoryID;
        goUpgrade.AddComponent<PageUpgrade>();
    }

    void Start()
    {
        iTween.ScaleFrom(goUpgrade, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCubic));
        iTween.ScaleFrom(thisTF.FindChild("TabBar").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCubic));
        iTween.ScaleFrom(thisTF.Find("bg").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCubic));
    }

    void OnToggleChange()
    {
        Debug.Log("OnToggleChange() " + togMake.value + "  " + togUpgrade.value + "  " + togQueue.value);

        // Each branch needs both its toggle on and its page active in the hierarchy. The upgrade
        // tab has no refresh step here.
        if (togMake.value && goMake.activeInHierarchy)
        {
            //打开状态相同  则进行如下操作更新数据
            imp.SetCurrItemMakeNeed();
        }
        else if (togUpgrade.value && goUpgrade.activeInHierarchy)
        {
        }
        else if (togQueue.value && goQueue.activeInHierarchy)
        {          
            // Rebuilds the queue list each time the queue tab becomes the visible one.
            iqp.InitItemMakeQueue();
        }




    }


    void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.ItemFactory;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }



}
