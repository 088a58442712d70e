/*
 * Shows a scouting report for the world-map target held in WorldMapTargetInfoPanel.info. It fills
 * the target's name and coordinates, the report time, the guard team, up to seven formation slots,
 * and either a full resource breakdown or a single resource line. Show creates the UI, attaches
 * this component and calls Init, which hides the calling panel; closing destroys the report and
 * shows that panel again. The fire button starts a PVP deployment against the target's point by
 * loading the Formation scene.
 */
using UnityEngine;
using pb;


public class DetectInfoTips : MonoBehaviour
{
    #region 字段
    private UILabel s_name;
    private UILabel s_time;
    private UILabel s_team;
    private GameObject gatherInfo;

    private GameObject resourceInfo;
    private UILabel s_Gold;
    private UILabel s_Crystal;
    private UILabel s_Silicate;
    private UILabel s_Uranium;

    private GameObject parentGo;
    /// <summary>
    /// Seven formation slots: index i holds position i + 1, matching the child names "1" to "7"
    /// under Teaminfo.
    /// </summary>
    private FormationLocer[] locers = new FormationLocer[7];
    #endregion


    void Awake()
    {
        Transform thisTF = transform;
        UIEventListener.Get(thisTF.Find("AnchorTR/BtnClose").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(thisTF.Find("BtnFire").gameObject).onClick = OnBtnFire;

        s_name = thisTF.Find("name").GetComponent<UILabel>();
        s_time = thisTF.Find("time").GetComponent<UILabel>();
        s_team = thisTF.Find("team").GetComponent<UILabel>();
        gatherInfo = thisTF.Find("gatherInfo").gameObject;

        resourceInfo = thisTF.Find("resourceInfo").gameObject;
        s_Gold = thisTF.Find("resourceInfo/gold").GetComponent<UILabel>();
        s_Crystal = thisTF.Find("resourceInfo/crystal").GetComponent<UILabel>();
        s_Silicate = thisTF.Find("resourceInfo/silicate").GetComponent<UILabel>();
        s_Uranium = thisTF.Find("resourceInfo/uranium").GetComponent<UILabel>();

        Transform formationTable = thisTF.Find("Teaminfo");
        for (int i = 0; i < 7; i++)
        {
            locers[i] = new FormationLocer(formationTable.Find((i + 1).ToString()),i + 1,true);
        }
    }

    #region 按钮事件
    private void OnBtnClick(GameObject go)
    {
        // The report destroys itself and reactivates the panel that Init hid. parentGo is only set
        // once Init has received a non-null report.
        Destroy(gameObject);
        parentGo.SetActive(true);
    }

    private void OnBtnFire(GameObject go)
    {
        // The target point and the PVP deploy type are stored in static fields before the
        // Formation scene is loaded.
        FormationDeploy.destPoint = WorldMapTargetInfoPanel.info.point;
        FormationPanel.currDeployType = FormationPanel.DeployType.PVP;
        SceneManager.LoadToScene(SceneManager.Scenes.Formation);
    }
    #endregion

    public void Init(DetectInfo detectinfo, GameObject go)
    {
        // A null report returns before parentGo is set, so the calling panel stays visible.
        if (detectinfo == null)
        {
            return;
        }
        parentGo = go;
        parentGo.SetActive(false);
        if (detectinfo.formationInfos != null)
        {
            int count = detectinfo.formationInfos.Count;
            for (int i = 0; i < count; i++)
            {
                // Slot positions are 1-based: a formation with loc 3 is shown in locers[2].
                locers[detectinfo.formationInfos[i].loc - 1].ShowInfo(detectinfo.formationInfos[i]);
            }
        }

        s_name.text = WorldMapTargetInfoPanel.info.name + " (" 
            + WorldMapTargetInfoPanel.info.point.x.ToString() + "," 
            + WorldMapTargetInfoPanel.info.point.y.ToString() + ")";
        s_time.text = detectinfo.detectTime;
        s_team.text = detectinfo.guardTeam;
        // Bases and world bosses show all four amounts, while resource points show one localized
        // line for their own resource. Other place types leave both sections as the prefab set
        // them.
        switch (WorldMapTargetInfoPanel.info.type)
        {
            case PlaceType.BASE_TYPE:
            case PlaceType.WORLDBOSS_TYPE:
                s_Gold.text = Func.GetFormatNum(detectinfo.energy.gold);
                s_Crystal.text = Func.GetFormatNum(detectinfo.energy.crystal);
                s_Silicate.text = Func.GetFormatNum(detectinfo.energy.silicate);
                s_Uranium.text = Func.GetFormatNum(detectinfo.energy.uranium);
                gatherInfo.SetActive(false);
                resourceInfo.SetActive(true);
                break;
            case PlaceType.GOLD_TYPE:
            case PlaceType.SILICATE_TYPE:
            case PlaceType.CRYSTAL_TYPE:
            case PlaceType.URANIUM_TYPE:
                SetResourceSpyInfo(detectinfo);
                break;
        }
    }

    private void SetResourceSpyInfo(DetectInfo detectinfo)
    {
        // Each resource type picks its own string key and passes the formatted amount as its
        // argument. The two sections are then swapped so only this line shows.
        switch (WorldMapTargetInfoPanel.info.type)
        {
            case PlaceType.GOLD_TYPE:
                gatherInfo.GetComponent<UILabel>().text = LangConfig.GetString("L0064", new object[] { Func.GetFormatNum(detectinfo.energy.gold) });
                break;
            case PlaceType.CRYSTAL_TYPE:
                gatherInfo.GetComponent<UILabel>().text = LangConfig.GetString("L0065", new object[] { Func.GetFormatNum(detectinfo.energy.crystal) });
                break;
            case PlaceType.SILICATE_TYPE:
                gatherInfo.GetComponent<UILabel>().text = LangConfig.GetString("L0066", new object[] { Func.GetFormatNum(detectinfo.energy.silicate) });
                break;
            case PlaceType.URANIUM_TYPE:
                gatherInfo.GetComponent<UILabel>().text = LangConfig.GetString("L0067", new object[] { Func.GetFormatNum(detectinfo.energy.uranium) });
                break;
        }
        resourceInfo.SetActive(false);
        gatherInfo.SetActive(true);
    }

    /// <summary>
    /// AddComponent runs Awake on an active object before returning, so the labels are found before
    /// Init fills them.
    /// </summary>
    public static void Show(DetectInfo detectinfo, GameObject parentgo)
    {
        GameObject go = UIManager.AddUI("Detectinfo");
        go.AddComponent<DetectInfoTips>().Init(detectinfo, parentgo);
    }
}
