/*
 * Lists city buildings and unlocked resource buildings as rows, and lets the player upgrade, speed
 * up or cancel the selected one. A row's name encodes its kind and key: "0:" plus the config ID
 * for a city building, or "1:" plus the unique ID for a resource building. OnBuildTagClick parses
 * that name to fetch current info. Rows in progress are tracked by uID in operateBuilds. A
 * one-second OnTimer refreshes them until the building stops operating, then redraws the row and
 * queues the uID for removal on the next tick. Network actions send a request, register a one-shot
 * reply listener, and redraw the clicked row through UpdateBuildTagInfo from the reply.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 状态/建筑面板
/// </summary>
public class BuildStatePage : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no page exists; other code
    /// reaches UnlockNewCityBuild through it.
    /// </summary>
    public static BuildStatePage instance;

    private Transform thisTF;

    private GameObject buildTemp;

    private GameObject buildGrid;

    private UIGrid mGrid;

    private BaseResShow brs;

    private GameObject btnUP;
    private GameObject btnSUP;
    private GameObject btnCancel;

    /// <summary>
    /// Cached widgets of a running row, plus whether OnTimer must look its info up among resource
    /// buildings or city buildings.
    /// </summary>
    private struct OperateBuild
    {
        public bool isResBuild;
        public UISlider progressBar;
        public UILabel time;
    }
    //记录所有正在操作的建筑
    private Dictionary<long, OperateBuild> operateBuilds = new Dictionary<long, OperateBuild>();
    //由后端的LeVel推算得来，保存当前尚未解锁的城建
    private Dictionary<int, GameObject> lockedCityBuilds = new Dictionary<int, GameObject>();
    /// <summary>
    /// uIDs that finished during one OnTimer pass. They are removed at the start of the next pass,
    /// because removing from operateBuilds inside its foreach would throw.
    /// </summary>
    private List<long> removeuids = new List<long>();
    private int removecount = 0;
    /// <summary>
    /// Scratch fields reused by OnTimer on every pass.
    /// </summary>
    private pb.BuildInfo info_timer;
    private Transform tf_timer;

    /// <summary>
    /// Set by OnBuildTagClick; the action buttons stay hidden from Awake until a row is clicked, so
    /// no action runs without a selection.
    /// </summary>
    private Transform currClickTF;
    private pb.BuildInfo currInfo;

    void Awake()
    {
        instance = this;

        thisTF = transform;

        buildTemp = thisTF.Find("Container/Grid/Item").gameObject;
        buildTemp.SetActive(false);

        buildGrid = thisTF.Find("Container/Grid").gameObject;
        mGrid = buildGrid.GetComponent<UIGrid>();

        brs = new BaseResShow(thisTF.Find("resource"));
        btnUP = thisTF.Find("BtnUp").gameObject;
        btnSUP = thisTF.Find("BtnSUP").gameObject;
        btnCancel = thisTF.Find("BtnCanel").gameObject;
        btnUP.SetActive(false);
        btnSUP.SetActive(false);
        btnCancel.SetActive(false);
        UIEventListener.Get(btnUP).onClick = BtnUpgradeClick;
        UIEventListener.Get(btnSUP).onClick = BtnSpeedUpClick;
        UIEventListener.Get(btnCancel).onClick = BtnCancelClick;
    }

    void Start()
    {
        RefreshEnergy();
        InitBuildPageInfo();
        GameManager.onPlayerDataChanged += RefreshEnergy;
    }

    void RefreshEnergy()
    {
        brs.Show();
    }

    private void InitBuildPageInfo()
    {
        pb.BuildInfo buildInfo = null;

        //初始化城建
        int buildIDsCount = BuildConfig.allCityBuildIdList.Count;
        // GetBuildInfoByID may return null for a configured ID; AddBuildTag skips such entries.
        for (int i = 0; i < buildIDsCount; i++)
        {
            buildInfo = BuildApi.GetBuildInfoByID( BuildConfig.allCityBuildIdList[i]);
            AddBuildTag(buildInfo);
        }

        //初始化资源建筑
        buildIDsCount = PlayerData.playerInfo.resourceInfos.Count;
        for (int i = 0; i < buildIDsCount; i++)
        {
            buildInfo = PlayerData.playerInfo.resourceInfos[i];
            // Resource buildings that are still locked get no row at all.
            if (buildInfo.isUnlock)
            {
                AddBuildTag(buildInfo);
            }
        }
    }

    /// <summary>
    /// Starts the repeating timer when at least one row is running and it is not already scheduled,
    /// and cancels it when none are.
    /// </summary>
    private void UpdateOperateBuild()
    {
        //有正在操作的才启动计时器
        if (0 < operateBuilds.Count)
        {
            if (IsInvoking("OnTimer"))
            {
                return;
            }
            InvokeRepeating("OnTimer", 0, 1);
        }
        else if (IsInvoking("OnTimer"))
        {
            CancelInvoke("OnTimer");
        }
    }

    void OnTimer()
    {
        //处理上次整到结束的资源建筑
        removecount = removeuids.Count;
        if (0 < removecount)
        {
            for (int i = 0; i < removecount; i++)
            {
                if (operateBuilds.ContainsKey(removeuids[i]))
                {
                    operateBuilds.Remove(removeuids[i]);
                    break;
                }
            }
            removeuids.Clear();
        }

        if (operateBuilds.Count == 0)
        {
            CancelInvoke("OnTimer");
            return;
        }

        // Each entry is looked up again by uID so the row shows the current state rather than the
        // state at the time it was added.
        foreach (var operateBuild in operateBuilds)
        {
            if (operateBuild.Value.isResBuild)
            {
                info_timer = BuildApi.GetResInfoByUID(operateBuild.Key);
            }
            else
            {
                info_timer = BuildApi.GetBuildInfoByUid(operateBuild.Key);
            }

            if (info_timer.isOperate)
            {
                operateBuild.Value.time.text = Func.GetFormatTime(info_timer.updateLeftTime);
                // The bar shows elapsed time, the reverse of the buff page: total 600 with 150
                // left gives (600-150)/600 = 0.75.
                operateBuild.Value.progressBar.value = System.Convert.ToSingle(info_timer.totalUpgradeTime - info_timer.updateLeftTime) / info_timer.totalUpgradeTime;
            }
            else
            {
                removeuids.Add(operateBuild.Key);
                // The bar sits under "operate", which sits under the row, so its grandparent is
                // the row root.
                tf_timer = operateBuild.Value.progressBar.transform.parent.parent;
                UpdateBuildTagInfo(tf_timer, info_timer);
                // If the finished row is the selected one, the buttons switch back to the upgrade
                // state.
                if (tf_timer == currClickTF)
                {
                    BtnShow(info_timer.isOperate);
                }
            }
        }
    }

    /// <summary>
    /// Shows a row hidden for a low center level and lets the grid lay it out again; IDs without a
    /// hidden row are ignored.
    /// </summary>
    public void UnlockNewCityBuild(int id)
    {
        if (lockedCityBuilds.ContainsKey(id))
        {
            lockedCityBuilds[id].SetActive(true);
            mGrid.repositionNow = true;
        }
    }

    void AddBuildTag(pb.BuildInfo info)
    {
        if (info == null)
        {
            return;
        }

        GameObject nowObj = NGUITools.AddChild(buildGrid, buildTemp);

        // UpdateBuildTagInfo returns true for resource buildings, which are always shown. City
        // buildings stay hidden while the center's level is below the level they need.
        if (UpdateBuildTagInfo(nowObj.transform, info))
        {
            nowObj.SetActive(true);
        }
        else
        {
            if (BuildConfig.GetBuildLevelByID(BuildConfig.CenterID) < BuildConfig.GetNeedCenterLvByID(info.ID))
            {
                nowObj.SetActive(false);
                lockedCityBuilds.Add(info.ID, nowObj);
            }
            else
            {
                nowObj.SetActive(true);
            }
        }

        UIEventListener.Get(nowObj).onClick = OnBuildTagClick;
        // repositionNow lets the grid lay out on its next update, once for all rows added in the
        // same frame.
        mGrid.repositionNow = true;
    }

    bool UpdateBuildTagInfo(Transform tf, pb.BuildInfo info)
    {
        // The kind decides the name prefix here and, later, which request packets and reply
        // handlers are used.
        bool isResBuild = BuildConfig.allResBuildIdList.Contains(info.ID);
        if (isResBuild)
        {
            tf.name = "1:" + info.uID;
        }
        else
        {
            tf.name = "0:" + info.ID;
        }

        tf.Find("name").GetComponent<UILabel>().text = BuildConfig.GetNameByID(info.ID) + " Lv:" + info.level;

        UIManager.LoadPicture(tf.Find("icon").GetComponent<UISprite>(), BuildConfig.GetBuildPicByID(info.ID), true);

        Transform tempTF = null;
        if (info.isOperate)
        {
            tempTF = tf.Find("operate");
            tempTF.gameObject.SetActive(true);
            tf.Find("nooperation").gameObject.SetActive(false);
            // One entry per uID; a row redrawn while still running keeps its existing entry.
            if (!operateBuilds.ContainsKey(info.uID))
            {
                operateBuilds.Add(
                    info.uID,
                    new OperateBuild
                    {
                        isResBuild = isResBuild,
                        progressBar = tempTF.Find("Progress Bar").GetComponent<UISlider>(),
                        time = tempTF.Find("time").GetComponent<UILabel>()
                    }
                );
            }
            // Drops a queued removal, so a building that started again before the next tick is not
            // removed from tracking.
            removeuids.Remove(info.uID);

            operateBuilds[info.uID].time.text = Func.GetFormatTime(info.updateLeftTime);
            // The bar starts at 0, and OnTimer sets the real fraction on its next pass.
            operateBuilds[info.uID].progressBar.value = 0;

            UpdateOperateBuild();
        }
        else
        {
            tempTF = tf.Find("nooperation");
            tempTF.gameObject.SetActive(true);
            tf.Find("operate").gameObject.SetActive(false);

            // A local display showing this row's energy cost, separate from the page-wide brs
            // field.
            BaseResShow brs = new BaseResShow(tempTF);
            brs.Show(info.energy);

            // The center row shows no requirement. Other rows name the center level level + 1.
            // That text is red when the building has already reached the center's level, the same
            // case BtnUpgradeClick rejects; e.g. center 5 and building 5 shows 6 in red.
            if (info.ID == BuildConfig.CenterID)  //中心建筑无需提示所需的前置城建等级
            {
                tempTF.Find("needcenterlv").GetComponent<UILabel>().text = string.Empty;
            }
            else if (info.level < BuildApi.GetMainCenterLevel())
            {
                tempTF.Find("needcenterlv").GetComponent<UILabel>().text = LangConfig.GetString("L0053", BuildConfig.GetNameByID(BuildConfig.CenterID), info.level + 1);
            }
            else
            {
                tempTF.Find("needcenterlv").GetComponent<UILabel>().text = LangConfig.GetString("L0053", BuildConfig.GetNameByID(BuildConfig.CenterID), "[ff0000]" + (info.level + 1).ToString() + "[-]");
            }
        }

        return isResBuild;
    }

    private void OnBuildTagClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        currClickTF = go.transform;
        string[] ss = go.name.Split(':');
        switch (ss[0])
        {
            case "0":
                currInfo = BuildApi.GetBuildInfoByID(int.Parse(ss[1]));
                break;
            case "1":
                currInfo = BuildApi.GetResInfoByUID(long.Parse(ss[1]));
                break;
        }
        // Without info the buttons keep their previous state.
        if (currInfo == null)
        {
            return;
        }

        BtnShow(currInfo.isOperate);
    }

    //根据是否正在操作选择显示的按钮
    void BtnShow(bool isOperate)
    {
        if (isOperate)
        {
            btnUP.SetActive(false);
            btnSUP.SetActive(true);
            btnCancel.SetActive(true);
        }
        else
        {
            btnUP.SetActive(true);
            btnSUP.SetActive(false);
            btnCancel.SetActive(false);
        }
    }
    #region cancel
    //取消建造
    void BtnCancelClick(GameObject go)
    {
        Alert.ShowAlert(
            LangConfig.GetString("L0011"),
            OnCancelOK
            );
    }

    void OnCancelOK()
    {
        // Resource and city buildings use different cancel packets, and each has its own reply
        // handler.
        if (BuildConfig.allResBuildIdList.Contains(currInfo.ID))
        {
            pb.BuildCancelReq stop = new pb.BuildCancelReq();
            stop.uID = currInfo.uID;
            NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REQ, stop);
            Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REP, OnResStopRep);
        }
        else
        {
            pb.BuildCancelReq stop = new pb.BuildCancelReq();
            stop.uID = currInfo.uID;
            NetService.SendPacket(PacketID.PACKET_BUILD_CANCEL_REQ, stop);
            Messenger.AddListener<byte[]>(PacketID.PACKET_BUILD_CANCEL_REP, OnBuildStopRep);
        }
    }

    void OnBuildStopRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_BUILD_CANCEL_REP, OnBuildStopRep);

        pb.BuildCancelRep rep = NetService.ProtoDeserialize<pb.BuildCancelRep>(bytes);
        Debug.Log("OnStopRep() " + rep.isSuccess + " isOperate" + rep.buildInfo.isOperate);
        if (rep.isSuccess)
        {
            // City cancels are reported to BuildManager, while resource cancels at 621 update
            // ResTimeManager instead.
            BuildManager.BuildCancelSuccess(currInfo);
            UpdateBuildTagInfo(currClickTF, rep.buildInfo);
        }
    }

    void OnResStopRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_CANCEL_REP, OnResStopRep);

        pb.BuildCancelRep rep = NetService.ProtoDeserialize<pb.BuildCancelRep>(bytes);
        Debug.Log("OnStopRep() " + rep.isSuccess + " isOperate" + rep.buildInfo.isOperate);
        if (rep.isSuccess)
        {
            ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
            UpdateBuildTagInfo(currClickTF, rep.buildInfo);
        }
    }
    #endregion

    #region speedup
    //建造加速
    void BtnSpeedUpClick(GameObject go)
    {
        // The confirmation shows the diamond cost derived from the remaining time, and speedUp is
        // called only on accept.
        Alert.ShowAlert(
            LangConfig.GetString("L0004", BuildApi.GetNeedDiamondBySpeed(currInfo.updateLeftTime)),
            speedUp
            );
    }

    void speedUp()
    {
        pb.BuildSpeedUpReq speed = new pb.BuildSpeedUpReq();
        speed.uID = currInfo.uID;

        if (BuildConfig.allResBuildIdList.Contains(currInfo.ID))
        {
            NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REQ, speed);
            Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REP, OnResSpeedUpRep);
        }
        else
        {
            NetService.SendPacket(PacketID.PACKET_BUILD_SPEED_UP_REQ, speed);
            Messenger.AddListener<byte[]>(PacketID.PACKET_BUILD_SPEED_UP_REP, OnBuildSpeedUpRep);
        }
    }

    void OnBuildSpeedUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_BUILD_SPEED_UP_REP, OnBuildSpeedUpRep);

        pb.BuildSpeedUpRep rep = NetService.ProtoDeserialize<pb.BuildSpeedUpRep>(bytes);
        Debug.Log("OnSpeedUpRep() " + rep.isSuccess);
        if (rep.isSuccess)
        {
            BuildManager.BuildSpeedSuccess(currInfo, rep.buildInfo);
            UpdateBuildTagInfo(currClickTF, rep.buildInfo);
            BuildManager.BuildUpgradeTips(rep.buildInfo);
        }
    }

    void OnResSpeedUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_SPEED_UP_REP, OnResSpeedUpRep);

        pb.BuildSpeedUpRep rep = NetService.ProtoDeserialize<pb.BuildSpeedUpRep>(bytes);
        Debug.Log("OnSpeedUpRep() " + rep.isSuccess + " isOperate:" + rep.buildInfo.isOperate);
        if (rep.isSuccess)
        {
            ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
            UpdateBuildTagInfo(currClickTF, rep.buildInfo);
            AutoAlert.Show(LangConfig.GetString("L0005", BuildConfig.GetNameByID(rep.buildInfo.ID), rep.buildInfo.level));
        }
    }
    #endregion

    //升级
    void BtnUpgradeClick(GameObject go)
    {
        Debug.Log("BtnUpgradeClick() ");
        if (BuildManager.CanBuilding())
        {
            // The checks run in order: building allowed, level below the center's (the center
            // itself exempt), enough energy, and only then a request by kind.
            if (currInfo.ID != BuildConfig.CenterID   //中心城建无需判断
                && currInfo.level >= BuildApi.GetMainCenterLevel())
            {
                Alert.ShowAlert(LangConfig.GetString("L0112"));
            }
            else if (!Func.CheckSufficientEnergy(currInfo.energy))
            {
                // Too little energy offers a trip to the shop instead of upgrading.
                Alert.ShowAlert(LangConfig.GetString("L0113"), gotoShop);
            }
            else if (BuildConfig.allResBuildIdList.Contains(currInfo.ID))
            {
                pb.BuildOperateReq operate = new pb.BuildOperateReq();
                operate.uID = currInfo.uID;
                operate.ID = currInfo.ID;
                NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_OP_REQ, operate);
                Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResUpRep);
            }
            else
            {
                // City upgrades go through BuildManager, and the result comes back through the
                // operateEventer callback OnUpgrade.
                BuildManager.operateEventer.addCallback(OnUpgrade);
                BuildManager.BuildUpgrade(currInfo.ID);
            }
        }
    }

    //购买能源
    private void gotoShop()
    {
        Debug.Log("buy res");
        // The show type is set before loading the scene so that the bag opens on buying resources.
        BagPanel.initShowType = BagPanel.InitShowType.buyRes;
        SceneManager.LoadToScene(SceneManager.Scenes.Bag);
    }

    void OnUpgrade(int nowID)
    {
        Debug.Log("OnUpgrade() " + nowID);
        // The callback can fire for other buildings; only the selected one is redrawn.
        if (nowID != currInfo.ID)
        {
            return;
        }

        pb.BuildInfo info = BuildApi.GetBuildInfoByID(nowID);
        UpdateBuildTagInfo(currClickTF, info);
        BtnShow(info.isOperate);
    }

    void OnResUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_REP, OnResUpRep);

        pb.BuildOperateRep rep = NetService.ProtoDeserialize<pb.BuildOperateRep>(bytes);
        Debug.Log("OnResUpRep() " + rep.isSuccess + " isOperate " + rep.buildInfo.isOperate);
        if (rep.isSuccess)
        {
            ResTimeManager.UpdatePlayerResourceInfos(rep.buildInfo);
            // The stored resource info is updated first, then the running resource is registered
            // with ResTimeManager.
            ResTimeManager.AddResource(rep.buildInfo);
            UpdateBuildTagInfo(currClickTF, rep.buildInfo);
            BtnShow(rep.buildInfo.isOperate);
        }
    }

    void OnDestroy()
    {
        instance = null;
        // Removes the callback from BuildManager's eventer and unsubscribes the static event, so
        // neither calls into the destroyed page.
        BuildManager.operateEventer.delCallback(OnUpgrade);
        GameManager.onPlayerDataChanged -= RefreshEnergy;
    }
}
