/*
 * Runs the intelligence screen: a homepage with three entry buttons and a world boss page,
 * switched by ShowPage so that at most one is active. Awake wires the buttons and attaches
 * WorldBossPanel to the boss page, and Start opens the homepage. The help button records this
 * screen in HelpPanel.enterScenes before loading help, so help opens on its matching page and its
 * close returns here.
 */
using UnityEngine;

public class IntelligencePanel : MonoBehaviour
{
    public enum PageType
    {
        WorldBoss,
        None1,
        None2,
        Homepage,
    }

    struct IntelligencePage
    {
        public PageType type;
        public GameObject go;
    }

    /// <summary>
    /// Four slots indexed like PageType. Only slots 0 and 3 are filled; slots 1 and 2 keep a null
    /// go and a default type.
    /// </summary>
    private IntelligencePage[] pages;

    void Awake()
    {
        pages = new IntelligencePage[4];

        Transform root = this.transform;

        UIEventListener.Get(root.Find("AnchorTL/Button").gameObject).onClick = this.OnBtnHelp;
        UIEventListener.Get(root.Find("AnchorTR/Button").gameObject).onClick = this.OnBtnClose;

        UIEventListener.Get(root.Find("TabBar/togSummary").gameObject).onClick = this.OnBtnTabBar;

        GameObject pageBoss = root.Find("WorldBoss").gameObject;
        pageBoss.AddComponent<WorldBossPanel>();
        pages[0].type = PageType.WorldBoss;
        pages[0].go = pageBoss;

        // root now points at Homepage, so the loop finds its children named 0 to 2.
        root = root.Find("Homepage");
        GameObject pageHome = root.gameObject;
        pages[3].type = PageType.Homepage;
        pages[3].go = pageHome;

        for (int i = 0; i < 3; ++i)
        {
            UIEventListener.Get(root.Find(i.ToString()).gameObject).onClick = this.OnHomepageClick;
        }
    }
    
    void Start()
    {
        ShowPage(PageType.Homepage);
    }

    void OnHomepageClick(GameObject go)
    {
        // The child's name is the page number, so button 0 opens WorldBoss. Buttons 1 and 2 give
        // None1 and None2, which match no filled slot, so both pages end up hidden.
        int index = int.Parse(go.name);
        Debug.Log("OnHomepageClick: " + index);
        ShowPage((PageType)index);
    }

    public void ShowPage(PageType type)
    {
        Debug.Log("ShowPage: " + type);
        for (int i = 0; i < 4; ++i)
        {
            // Skips the empty slots 1 and 2.
            if (null == pages[i].go) { continue; }

            if (type == pages[i].type)
            {
                pages[i].go.SetActive(true);
            }
            else
            {
                pages[i].go.SetActive(false);
            }
        }
    }

    private void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.Intelligence;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    private void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }

    private void OnBtnTabBar(GameObject go)
    {
        this.ShowPage(PageType.Homepage);
    }

    void OnDestroy()
    {
        
    }
}
