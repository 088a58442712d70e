/*
 * Shows a detail panel for one world-map place, read from the static info field, which must be set
 * before the panel starts. Awake caches the child widgets and routes every button to OnBtnClick by
 * object name. Start then hides the map UI and fills either the base section or the resource
 * section, depending on the place type. For a held resource, a once-per-second repeat refreshes
 * the return timer until the team is gone or its level falls below 1. The spy, return and collect
 * actions each register a Messenger listener before sending a request, and the reply handler
 * removes that listener again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class WorldMapTargetInfoPanel : MonoBehaviour
{
    /// <summary>
    /// InitTipsPanel dereferences this without a null check in Start, and every button handler
    /// later reads the same shared value, so changing it while the panel is open changes what the
    /// buttons act on.
    /// </summary>
    public static pb.PlaceInfo info;
    Transform thisTF;
    UISprite icon;

    //star base
    GameObject baseObj;
    UISprite spJunxian;
    UILabel labName;
    UILabel labPos;
    UILabel labPower;
    UILabel labUnion;
    GameObject baseSelf;
    GameObject baseOther;


    //为资源
    GameObject resourceObj;
    UILabel labResName;
    UILabel labResPos;
    GameObject resourceSelf; //占领的资源点
    UILabel returnTime;
    UISlider progressBar;
    GameObject resourceOther; //被占领的资源点



    void Awake()
    {
        thisTF = transform;

        icon = thisTF.Find("icon").GetComponent<UISprite>();
        // Every button shares OnBtnClick, which dispatches on the GameObject name, so renaming a
        // button in the prefab disconnects it. The base and resource sections both use the names
        // BtnCollect, BtnSpy and BtnFire, so they run the same actions.
        UIEventListener.Get(thisTF.Find("bg/BtnClose").gameObject).onClick = OnBtnClick;

        //star base
        Transform trf = thisTF.Find("baseInfo");
        baseObj = trf.gameObject;
        spJunxian = trf.Find("junxian").GetComponent<UISprite>();
        labName = trf.Find("junxian/name").GetComponent<UILabel>();
        labPos = trf.Find("worldpos").GetComponent<UILabel>();
        labPower = trf.Find("zhanli/num").GetComponent<UILabel>();
        labUnion = trf.Find("union/name").GetComponent<UILabel>();
        baseSelf = trf.Find("self").gameObject;
        baseOther = trf.Find("other").gameObject;
        UIEventListener.Get(trf.Find("self/BtnEnter").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnMail").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnCollect").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnSpy").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnFire").gameObject).onClick = OnBtnClick;

        //resource
        trf = thisTF.Find("resourceInfo");
        resourceObj = trf.gameObject;
        labResName = trf.Find("name").GetComponent<UILabel>();
        labResPos = trf.Find("worldpos").GetComponent<UILabel>();
        returnTime = trf.Find("self/time").GetComponent<UILabel>();
        progressBar = trf.Find("self/Progress Bar").GetComponent<UISlider>();
        resourceSelf = trf.Find("self").gameObject;
        resourceOther = trf.Find("other").gameObject;
        UIEventListener.Get(trf.Find("self/BtnReturn").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnCollect").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnSpy").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(trf.Find("other/BtnFire").gameObject).onClick = OnBtnClick;
    }
    // Use this for initialization
    void Start()
    {
        // The only ShowUIs call here is in the BtnClose case, which restores what this hides.
        WorldMapPanel.instance.HideUIs();
        InitTipsPanel();
    }

    void InitTipsPanel()
    {
        WorldMapManager.currCameraPos = info.point;

        // For a type not listed here, the icon and both sections keep whatever state the prefab
        // had.
        switch (info.type)
        {
            case pb.PlaceType.BASE_TYPE:
                // The boolean picks the head picture: headIndex 1 gives one picture, and any other
                // value gives the other.
                icon.spriteName = UIManager.GetRoleHeadPicPath(info.headIndex == 1);
                UIManager.LoadPicture(spJunxian, PlayerConfig.GetRankPicByID(info.level), true);
                labName.text = info.name;
                // For example, the point (12, 40) is shown as "X12    Y40".
                labPos.text = "X" + info.point.x.ToString() + "    Y" + info.point.y.ToString();
                labPower.text = info.combatPower.ToString();
                labUnion.text = info.league;

                resourceObj.SetActive(false);
                baseObj.SetActive(true);

                // If the point matches the player's own base, only Enter is shown. Any other base
                // shows Mail, Collect, Spy and Fire instead.
                if (WorldMapManager.ComparePoint(WorldMapManager.myBasePos, info.point))
                {
                    baseOther.SetActive(false);
                    baseSelf.SetActive(true);
                }
                else
                {
                    baseSelf.SetActive(false);
                    baseOther.SetActive(true);
                }
                break;

            case pb.PlaceType.GOLD_TYPE:
            case pb.PlaceType.SILICATE_TYPE:
            case pb.PlaceType.CRYSTAL_TYPE:
            case pb.PlaceType.URANIUM_TYPE:
            // A world boss uses the resource layout. Here headIndex is treated as a monster ship
            // ID and mapped through the model config to a head picture.
            case pb.PlaceType.WORLDBOSS_TYPE:
                UIManager.LoadPicture(icon, ModelShipConfig.GetHeadByID(MonsterShipConfig.GetModelByID(info.headIndex)), false);

                labResName.text = info.name + " LV:" + info.level;
                labResPos.text = "X" + info.point.x.ToString() + "    Y" + info.point.y.ToString();

                baseObj.SetActive(false);
                resourceObj.SetActive(true);

                if (info.isHolded)
                {
                    // A delay of 0 fills the timer at once, then it refreshes every second. Invoke
                    // uses the method name as a string, so renaming UpdateLeftTime silently stops
                    // the timer.
                    InvokeRepeating("UpdateLeftTime", 0, 1);
                    resourceOther.SetActive(false);
                    resourceSelf.SetActive(true);
                }
                else
                {
                    resourceSelf.SetActive(false);
                    resourceOther.SetActive(true);
                }
                break;
        }
    }

    private void UpdateLeftTime()
    {
        Debug.Log("dest point" + info.point.x + ":" + info.point.y + "  my point" + PlayerData.playerInfo.currentPoint.x + ":" + PlayerData.playerInfo.currentPoint.y);
        pb.WarshipTeamInfo teamInfo = WorldMapManager.GetWarshipTeamInfoByPoint(info.point);
        // When no team is found at the point, the repeat stops and the last text stays shown.
        if (teamInfo == null)
        {
            CancelInvoke("UpdateLeftTime");
            return;
        }
        Debug.Log("leftTime:" + teamInfo.leftTime);
        returnTime.text = Func.GetFormatTime(teamInfo.leftTime);
        // Converting to float avoids integer division. For example, 30 left of 120 total gives
        // 0.25, so the bar drains toward 0.
        progressBar.value = Convert.ToSingle(teamInfo.leftTime) / teamInfo.totalTime;

        // A team level below 1 also ends the refresh, after this tick's values have been written.
        if (1 > teamInfo.level)
        {
            CancelInvoke("UpdateLeftTime");
        }
    }

    void OnBtnClick(GameObject go)
    {
        switch (go.name)
        {

            case "BtnClose":
                // Unity destroys the object at the end of the frame, so the two calls below still
                // run.
                Destroy(gameObject);
                WorldMapPanel.instance.ShowUIs();
                WorldMapRay.instance.CameraReset();
                break;

            case "BtnEnter":
                SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
                break;

            case "BtnSpy":
                // The confirmation text shows the spy cost. Gold is only checked after the player
                // confirms, in SpyTargetInfo.
                Alert.ShowAlert(LangConfig.GetString("L0014", info.detectGold), () => { SpyTargetInfo(); });
                break;

            case "BtnFire":
                
               // A new fleet may only be sent while the team count is below the VIP limit. For
               // example, with a limit of 3 and 3 teams out, the pay prompt is shown instead.
               if (VipConfig.GetFightTroopsLimitByID(PlayerData.playerInfo.vipLevel) > PlayerData.playerInfo.warshipTeamInfos.Count)
                {
                    // These statics are set before the scene load, so they are in place when
                    // Formation opens.
                    FormationDeploy.destPoint = info.point;
                    FormationPanel.currDeployType = FormationPanel.DeployType.PVP;
                    SceneManager.LoadToScene(SceneManager.Scenes.Formation);
                }
               else
               {
                   Alert.ShowAlert(LangConfig.GetString("L0023"), () => { Pay(); });
               }
                break;

            case "BtnCollect":
                Alert.ShowAlert(LangConfig.GetString("L0018", info.name + "(X" + info.point.x + "Y" + info.point.y + ")"), () => { ShowCollectTips(); });
                break;

            case "BtnMail":
                MailPanel.targetName= info.name;
                WindowsManager.LoadWindow(WindowsManager.Windows.Mail);
                break;

            case "BtnReturn":
                pb.WarshipTeamInfo returnTeam = WorldMapManager.GetWarshipTeamInfoByPoint(info.point);
                // Nothing is sent if no team is at the point, for example after it was recalled or
                // arrived.
                if (returnTeam == null)
                {
                    break;
                }
                // The listener is added before sending so the reply cannot arrive unheard.
                // OnReturnRep removes it.
                Messenger.AddListener<byte[]>(PacketID.PACKET_WT_INWARD_REP, OnReturnRep);
                pb.WTSpeedUpOrInwardReq req = new pb.WTSpeedUpOrInwardReq();
                req.uID = returnTeam.uID;
                NetService.SendPacket(PacketID.PACKET_WT_INWARD_REQ, req);
                break;
        }
    }
    private void Pay()
    {
        VipPanel.isPay = true;
        SceneManager.LoadToScene(SceneManager.Scenes.Vip);
    }
    private void OnReturnRep(byte[] bytes)
    {
        // Removing the listener first means each request is handled by exactly one reply, even
        // when that reply reports failure.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WT_INWARD_REP, OnReturnRep);
        pb.WTSpeedUpOrInwardRep rep = NetService.ProtoDeserialize<pb.WTSpeedUpOrInwardRep>(bytes);
        if (rep.isSuccess)
        {
            // A failed reply changes nothing and shows no message.
            WorldMapManager.UpdateWarshipTeamInfo(rep);
        }
    }

    void SpyTargetInfo()
    {
        // Checking the cost against the player's gold first means a shortage shows a notice and
        // sends no request.
        if (info.detectGold > PlayerData.playerInfo.energy.gold)
        {
            AutoAlert.Show(LangConfig.GetString("L0102"));
            return;
        }
        Messenger.AddListener<byte[]>(PacketID.PACKET_WORLDMAP_DETECT_REP, OnSpyRep);
        pb.PlaceRefreshReq req = new pb.PlaceRefreshReq();
        req.point = info.point;
        NetService.SendPacket(PacketID.PACKET_WORLDMAP_DETECT_REQ, req);


    }
    void OnSpyRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WORLDMAP_DETECT_REP, OnSpyRep);
        pb.DetectRep rep = NetService.ProtoDeserialize<pb.DetectRep>(bytes);
        if (rep.isSuccess)
        {
            print("OnSpyRep!");
            // This panel's object is passed along with the detected data.
            DetectInfoTips.Show(rep.detectInfo,this.gameObject);
        }
    }

    //征收
    void ShowCollectTips()
    {
        // The collect request uses the displayed place with fixed flags: not a star, not a friend,
        // not an enemy, with PERSON as the target type.
        pb.CollectInfo collectInfo = new pb.CollectInfo();
        collectInfo.point = info.point;
        collectInfo.name = info.name;
        collectInfo.level = info.level;
        collectInfo.isStar = false;
        collectInfo.isFriend = false;
        collectInfo.isEnemy = false;
        collectInfo.type = pb.CollectToType.PERSON;

        Messenger.AddListener<byte[]>(PacketID.PACKET_WORLDMAP_COLLECT_REP, OnCollectRep);
        NetService.SendPacket(PacketID.PACKET_WORLDMAP_COLLECT_REQ, collectInfo);
    }

    void OnCollectRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WORLDMAP_COLLECT_REP, OnCollectRep);
        pb.CollectUpdateRep collectUpdateRep = NetService.ProtoDeserialize<pb.CollectUpdateRep>(bytes);
        if (collectUpdateRep.isSuccess)
        {
            List<pb.CollectInfo> collectInfos = PlayerData.playerInfo.collectInfos;
            // The collect info added to the player's list is the one the server returned, not the
            // one that was sent. A failed reply is ignored.
            collectInfos.Add(collectUpdateRep.collectInfo);
        }
    }
}
