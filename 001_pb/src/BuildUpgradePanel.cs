/*
 * Opens the upgrade window for the facility whose ID is in the static id, which must be set before
 * this component wakes. Awake wires the help and close buttons, shows the facility name and
 * attaches a PageUpgrade page under this panel. When sound is on, it also plays a window clip
 * chosen by facility ID. Start then scales the page and background in, unless a guide is running.
 */
using UnityEngine;

public class BuildUpgradePanel : MonoBehaviour 
{
    public static int id;//设施ID

    Transform thisTF;
    GameObject goUpgrade;

	void Awake () 
	{
        thisTF = transform;
        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
        thisTF.Find("bg/Label").GetComponent<UILabel>().text = BuildConfig.GetNameByID(id);

        goUpgrade = UIManager.AddUI("PageUpgrade", thisTF);
        // PageUpgrade reads its own static id when its Awake runs, and that happens inside
        // AddComponent, so the ID must be copied first.
        PageUpgrade.id = id;
        goUpgrade.AddComponent<PageUpgrade>();
        if (SoundManager.isSoundOpen)
        {
            AudioClip clip = null;
            // Facility 1 gets the main-center clip, 3 and 10 share the warehouse clip, and 6 gets
            // the gold-factory clip.
            switch (id)
            {
                case 1:
                    clip = Resources.Load<AudioClip>("Audio/WindowMusic/MainCenter");
                    break;
                case 3:
                case 10:
                    clip = Resources.Load<AudioClip>("Audio/WindowMusic/Warehouse");
                    break;
                case 6:
                    clip = Resources.Load<AudioClip>("Audio/WindowMusic/GoldFactory");
                    break;
            }
            AudioSource audioSource = gameObject.AddComponent<AudioSource>();
            audioSource.clip = clip;
            audioSource.Play();
        }
    }

    void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.MainCenter;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }
	// Use this for initialization
	void Start () 
	{
        if (GuideManager.nowGuide != null) { return; }
        iTween.ScaleFrom(goUpgrade, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
        iTween.ScaleFrom(thisTF.Find("bg").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuart));
	}
}
