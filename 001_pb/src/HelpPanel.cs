/*
 * Shows a paged help screen whose pages are the children of Contents named 1 to 15, grouped under
 * five tabs. Awake caches the tabs, the arrow buttons and the pages. Start builds each tab's list
 * of page keys and opens the page chosen from the static enterScenes, which callers set before
 * loading help. Each tab keeps its own position in its key list: OnPageTurn moves that position,
 * and ShowHelp turns it into the visible arrows and one active page. Closing either restores the
 * main city UI in place or loads a scene chosen from enterScenes.
 */
using UnityEngine;
using System.Collections.Generic;

public class HelpPanel : MonoBehaviour {

    /// <summary>
    /// The value held in type picks the key list and the position that ShowHelp and OnPageTurn use.
    /// </summary>
    private enum Type {
        summary,// 概述
        ship,   // 战斗
        build,  // 建造
        recharge,//计费
        union,//联盟
    }

    /// <summary>
    /// The scene help was opened from. SetFirstShowHelpPage uses it to choose the first page, and
    /// OnBtnClose uses it to choose where to return.
    /// </summary>
    public static SceneManager.Scenes enterScenes = SceneManager.Scenes.MainCity;

    private Transform thisTF;

    private UIToggle togSummary;
    private UIToggle togShip;
    private UIToggle togBuild;
    private UIToggle togUnion;
    private UIToggle togRecharge;

    private GameObject btnL;
    private GameObject btnR;

    /// <summary>
    /// Page objects keyed 1 to 15 by their child names under Contents; the numbers in the key lists
    /// refer to these keys.
    /// </summary>
    private Dictionary<int, GameObject> contents;

    private Type type;
    /// <summary>
    /// Page keys per tab, in display order; the matching curr...index fields hold a position inside
    /// each list, not a key.
    /// </summary>
    private List<int> summarykeys;
    private List<int> shipkeys;
    private List<int> buildkeys;
    private List<int> rechargekeys;
    private List<int> unionkeys;
    private int currsummaryindex;
    private int currshipindex;
    private int currbuildindex;
    private int currrechargeindex;
    private int currunionindex;
    /// <summary>
    /// True from Awake until Start, so OnToggleChange ignores toggle events raised before the key
    /// lists exist.
    /// </summary>
    private bool isAwake;

    void Awake() {
        this.isAwake = true;
        thisTF = transform;
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

        // One delegate is shared by all five toggles, so OnToggleChange reads every toggle's value
        // to find the active one rather than using the sender.
        EventDelegate ed = new EventDelegate(OnToggleChange);
        togSummary = thisTF.Find("togSummary").GetComponent<UIToggle>();
        togSummary.onChange.Add(ed);
        togShip = thisTF.Find("togShip").GetComponent<UIToggle>();
        togShip.onChange.Add(ed);
        togBuild = thisTF.Find("togBuild").GetComponent<UIToggle>();
        togBuild.onChange.Add(ed);
        togRecharge = thisTF.Find("togRecharge").GetComponent<UIToggle>();
        togRecharge.onChange.Add(ed);
        togUnion = thisTF.Find("togUnion").GetComponent<UIToggle>();
        togUnion.onChange.Add(ed);
        //锁定联盟按钮
        togUnion.gameObject.GetComponent<Collider>().enabled = false;

        btnL = thisTF.Find("ButtonL").gameObject;
        btnR = thisTF.Find("ButtonR").gameObject;

        UIEventListener.Get(btnL).onClick = OnPageTurn;
        UIEventListener.Get(btnR).onClick = OnPageTurn;

        contents = new Dictionary<int, GameObject>();
        Transform tfContents = thisTF.Find("Contents");
        // The bound 16 gives keys 1 to 15; each needs a child with that name, since Transform.Find
        // returns null otherwise and .gameObject throws.
        for (int i = 1; i < 16; ++i) {
            contents.Add(i, tfContents.Find(i.ToString()).gameObject);
        }
    }

	void Start () {
        // The flag is cleared before SetFirstShowHelpPage so that its toggle changes reach
        // ShowHelp.
        this.isAwake = false;
        // Each key from 1 to 15 appears in exactly one list: summary has five, ship three, build
        // six and recharge one.
        summarykeys = new List<int> { 8, 9, 13, 14, 15};
        shipkeys = new List<int> { 1, 2, 3 };
        buildkeys = new List<int> { 4, 5, 6, 10, 11, 12};
        rechargekeys = new List<int> { 7};
        unionkeys = new List<int> {};
        currsummaryindex = 0;
        currshipindex = 0;
        currbuildindex = 0;
        currrechargeindex = 0;
        currunionindex = 0;
        SetFirstShowHelpPage();
	}

    /// <summary>
    /// Maps enterScenes to a page key, then selects the tab holding that key, positioned on it.
    /// Example: Map gives key 13, found in summarykeys at position 2, so the summary tab opens with
    /// both arrows shown.
    /// </summary>
    private void SetFirstShowHelpPage() {
        // Scenes without a case, such as Guild, keep key 1, the first ship page.
        int index = 1;
        switch (HelpPanel.enterScenes) {
            // Help opened in the main city is shown over it, so the main UI is hidden here and
            // shown again in OnBtnClose.
            case SceneManager.Scenes.MainCity:
                index = 8;
                //主界面隐藏Panel下所有界面
                MainUi.instance.HideUIs();
                break;
            case SceneManager.Scenes.Map:
                index = 13;
                break;
            case SceneManager.Scenes.WorldMap:
                index = 14;
                break;
            case SceneManager.Scenes.Diggings:
                index = 8;
                break;
            case SceneManager.Scenes.Role:
                index = 12;
                break;
            case SceneManager.Scenes.Bag:
                index = 9;
                break;
            case SceneManager.Scenes.ShipFactory1:
                index = 1;
                break;
            case SceneManager.Scenes.Formation:
                index = 9;
                break;
            case SceneManager.Scenes.ShipFactory2:
                index = 1;
                break;
            case SceneManager.Scenes.ItemFactory:
                index = 4;
                break;
            case SceneManager.Scenes.MotherShip:
                index = 10;
                break;
            case SceneManager.Scenes.TechCenter:
                index = 6;
                break;
            case SceneManager.Scenes.MainCenter:
                index = 4;
                break;
            case SceneManager.Scenes.Warehouse1:
                index = 4;
                break;
            case SceneManager.Scenes.Warehouse2:
                index = 4;
                break;
            case SceneManager.Scenes.ShipUpFactory:
                index = 5;
                break;
            case SceneManager.Scenes.GoldFactory:
                index = 5;
                break;
            case SceneManager.Scenes.Collect:
                index = 14;
                break;
            case SceneManager.Scenes.Mail:
                index = 9;
                break;
            case SceneManager.Scenes.BaseState:
                index = 8;
                break;
            case SceneManager.Scenes.Task:
                index = 9;
                break;
            case SceneManager.Scenes.Rank:
                index = 9;
                break;
            case SceneManager.Scenes.Vip:
                index = 7;
                break;
            case SceneManager.Scenes.Intelligence:
                index = 15;
                break;
        }
        // If the tab is already on, setting value to true again changes nothing, so OnToggleChange
        // is called directly. Otherwise, turning the toggle on raises onChange, which calls it.
        if (summarykeys.Contains(index)) {
            this.currsummaryindex = this.summarykeys.IndexOf(index);
            if (this.togSummary.value) {
                this.OnToggleChange();
            } else {
                this.togSummary.value = true;
            }
        } else if(shipkeys.Contains(index)) {
            this.currshipindex = this.shipkeys.IndexOf(index);
            if (this.togShip.value) {
                this.OnToggleChange();
            } else {
                this.togShip.value = true;
            }
        } else if (buildkeys.Contains(index)) {
            this.currbuildindex = this.buildkeys.IndexOf(index);
            if (this.togBuild.value) {
                this.OnToggleChange();
            } else {
                this.togBuild.value = true;
            }
        } else if (rechargekeys.Contains(index)) {
            this.currrechargeindex = this.rechargekeys.IndexOf(index);
            if (this.togRecharge.value) {
                this.OnToggleChange();
            } else {
                this.togRecharge.value = true;
            }
        } else if (unionkeys.Contains(index)) {
            this.currunionindex = this.unionkeys.IndexOf(index);
            if (this.togUnion.value) {
                this.OnToggleChange();
            } else {
                this.togUnion.value = true;
            }
        }
    }

    /// <summary>
    /// Takes the first toggle that is on, in tab order, stores its tab in type and redraws. If no
    /// toggle is on, type keeps its last value.
    /// </summary>
    private void OnToggleChange() {
        // Returns before Start runs, while the key lists are still null.
        if (this.isAwake) { return; }
        if (togSummary.value) { this.type = Type.summary; }
        else if (togShip.value) { this.type = Type.ship; }
        else if (togBuild.value) { this.type = Type.build; }
        else if (togRecharge.value) { this.type = Type.recharge; }
        else if (togUnion.value) { this.type = Type.union; }
        ShowHelp();
    }

    /// <summary>
    /// Moves the active tab's position one step, by the arrow's name. There is no bounds check
    /// here: ShowHelp hides the arrow at either end of the list, so clicking cannot move the
    /// position outside it.
    /// </summary>
    private void OnPageTurn(GameObject go) {
        switch (go.name) {
            case "ButtonL":
                switch (type) {
                    case Type.summary:
                        -- currsummaryindex;
                        break;
                    case Type.ship:
                        -- currshipindex;
                        break;
                    case Type.build:
                        -- currbuildindex;
                        break;
                    case Type.recharge:
                        --this.currrechargeindex;
                        break;
                    case Type.union:
                        --this.currunionindex;
                        break;
                }
                break;
            case "ButtonR":
                switch (type) {
                    case Type.summary:
                        ++ currsummaryindex;
                        break;
                    case Type.ship:
                        ++ currshipindex;
                        break;
                    case Type.build:
                        ++ currbuildindex;
                        break;
                    case Type.recharge:
                        ++ this.currrechargeindex;
                        break;
                    case Type.union:
                        ++ this.currunionindex;
                        break;
                }
                break;
        }
        ShowHelp();
    }
    /// <summary>
    /// 帮助界面切换
    /// </summary>
    private void ShowHelp() {
        //默认左右按钮不显示
        btnL.SetActive(false);
        btnR.SetActive(false);

        // Each case shows the left arrow only past position 0 and the right arrow only before the
        // last position, then reads the page key at that position. Example: build position 5 gives
        // key 12; the left arrow shows and the right one hides, because 5 equals 6 minus 1.
        int max = 0;
        int index = 0;
        switch (type) {
            case Type.summary:
                max = summarykeys.Count;
                if (0 < currsummaryindex) { btnL.SetActive(true); }
                if (currsummaryindex < max - 1) { btnR.SetActive(true); }
                index = summarykeys[currsummaryindex];
                break;
            case Type.ship:
                max = shipkeys.Count;
                if (0 < currshipindex) { btnL.SetActive(true); }
                if (currshipindex < max - 1) { btnR.SetActive(true); }
                index = shipkeys[currshipindex];
                break;
            case Type.build:
                max = buildkeys.Count;
                if (0 < currbuildindex) { btnL.SetActive(true); }
                if (currbuildindex < max - 1) { btnR.SetActive(true); }
                index = buildkeys[currbuildindex];
                break;
            case Type.recharge:
                 max = rechargekeys.Count;
                if (0 < currrechargeindex) { btnL.SetActive(true); }
                if (currrechargeindex < max - 1) { btnR.SetActive(true); }
                index = rechargekeys[currrechargeindex];
                break;
            case Type.union:
                max = unionkeys.Count;
                if (0 < currunionindex) { btnL.SetActive(true); }
                if (currunionindex < max - 1) { btnR.SetActive(true); }
                index = unionkeys[currunionindex];
                break;
        }

        //遍历图片,只让默认的图片显示
        foreach (var item in contents) {
            // Afterwards exactly one page is active, the one whose key matches, and every other
            // page is hidden.
            if (item.Key == index) { item.Value.SetActive(true); }
            else { item.Value.SetActive(false); }
        }
    }

    /// <summary>
    /// 关闭窗口响应
    /// </summary>
    /// <param name="go"></param>
    private void OnBtnClose(GameObject go) {
        // The return route depends on the origin. From the main city the panel is an overlay, so
        // the main UI is shown again and the panel is destroyed without loading a scene. Four
        // building scenes return to the main city, and the other listed scenes reload the scene
        // help was opened from. Any scene not listed leaves the panel open.
        switch (enterScenes) {
            case SceneManager.Scenes.MainCity:
                //重新显示主界面
                MainUi.instance.ShowUIs();
                Destroy(base.gameObject);
                break;
            case SceneManager.Scenes.MainCenter:
            case SceneManager.Scenes.Warehouse1:
            case SceneManager.Scenes.Warehouse2:
            case SceneManager.Scenes.GoldFactory:
                SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
                break;
            case SceneManager.Scenes.Map:
            case SceneManager.Scenes.WorldMap:
            case SceneManager.Scenes.Diggings:
            case SceneManager.Scenes.Bag:
            case SceneManager.Scenes.Role:
            case SceneManager.Scenes.ShipFactory1:
            case SceneManager.Scenes.ShipFactory2:
            case SceneManager.Scenes.Formation:
            case SceneManager.Scenes.ItemFactory:
            case SceneManager.Scenes.MotherShip:
            case SceneManager.Scenes.TechCenter:
            case SceneManager.Scenes.ShipUpFactory:
            case SceneManager.Scenes.Collect:
            case SceneManager.Scenes.Mail:
            case SceneManager.Scenes.BaseState:
            case SceneManager.Scenes.Task:
            case SceneManager.Scenes.Rank:
            case SceneManager.Scenes.Vip:
            case SceneManager.Scenes.Intelligence:
            case SceneManager.Scenes.Guild:
                SceneManager.LoadToScene(enterScenes);      //返回场景
                break;
        }
    }
}
