/********************编队页面***********************/

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 部署编队页面编队功能.
/// </summary>
public class FormationTeam : MonoBehaviour
{
    /// <summary>
    /// Holds the widget references for one row, used by the once-a-second refresh. uid links the
    /// row to its team info in WorldMapManager, and p1 and p2 are the two status pictures switched
    /// by status.
    /// </summary>
    struct RefreshTime
    {
        public long uid;
        public UILabel lbtime;
        public UISlider sdtime;
        public GameObject p1;
        public GameObject p2;
    }

    private Transform thisTF;

    private GameObject btnReturn;
    private GameObject btnSpeedUp;
    private GameObject teamTemp;
    private GameObject teamTable;
    private UIGrid mGrid;

    private string str_MARCH;
    private string str_INWARD;
    private string str_GATHER;

    private long currItemUid;

    /// <summary>
    /// One entry per row. OnTimer updates rows through these entries and removes an entry when its
    /// row is destroyed.
    /// </summary>
    private List<RefreshTime> refreshtime = new List<RefreshTime>();
    /// <summary>
    /// uIDs of teams whose time ran out, queued by AddDeleteUid and removed on the next OnTimer
    /// tick.
    /// </summary>
    private List<long> deluid = new List<long>();

    private void Awake()
    {
        thisTF = transform;
        btnReturn = thisTF.Find("BtnReturn").gameObject;
        btnSpeedUp = thisTF.Find("BtnSpeedUp").gameObject;
        teamTemp = thisTF.Find("Container/Grid/temp").gameObject;
        teamTemp.SetActive(false);
        teamTable = thisTF.Find("Container/Grid").gameObject;
        mGrid = teamTable.GetComponent<UIGrid>();

        UIEventListener.Get(btnReturn).onClick = OnBtnReturnClick;
        UIEventListener.Get(btnSpeedUp).onClick = OnBtnSpeedUpClick;
    }

    private void Start()
    {
        str_MARCH = LangConfig.GetString("L0086");
        str_INWARD = LangConfig.GetString("L0087");
        str_GATHER = LangConfig.GetString("L0088");

        // Both action buttons start gray until a team row is clicked.
        DisableBtn();
        WorldMapManager.onTimeOver += AddDeleteUid;
        InitTeamPage();
    }

    private void InitTeamPage()
    {
        // Rows are built once, one for each warshipTeamInfos entry present at this moment. This
        // page does not add rows for teams that appear later.
        int count = PlayerData.playerInfo.warshipTeamInfos.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject gobj = NGUITools.AddChild(teamTable, teamTemp);
            SetTeamInfo(gobj.transform, PlayerData.playerInfo.warshipTeamInfos[i]);
            gobj.SetActive(true);
        }
        mGrid.repositionNow = true;

        // The timer only starts when at least one row exists. It ticks immediately and then every
        // second.
        if (refreshtime.Count > 0)
        {
            InvokeRepeating("OnTimer", 0f, 1f);
        }
    }

    private void SetTeamInfo(Transform tf, pb.WarshipTeamInfo info)
    {
        // The row is named by its uID so that OnTeamClick can parse it back. The location label
        // reads, for example, "LV:3  (X:10Y:20)".
        tf.name = info.uID.ToString();
        tf.Find("name").GetComponent<UILabel>().text = info.name;
        tf.Find("lv_pos").GetComponent<UILabel>().text = "LV:" + info.level + "  (X:" + info.point.x + "Y:" + info.point.y + ")";
        RefreshTime rt = new RefreshTime();
        rt.uid = info.uID;
        rt.lbtime = tf.Find("time").GetComponent<UILabel>();
        rt.sdtime = tf.Find("Progress Bar").GetComponent<UISlider>();
        rt.p1 = tf.Find("pic1").gameObject;
        rt.p2 = tf.Find("pic2").gameObject;
        refreshtime.Add(rt);
        UIEventListener.Get(tf.gameObject).onClick = OnTeamClick;
    }

    //此处定时刷新
    private void OnTimer()
    {
        int i = 0;
        int DeleteCount = deluid.Count;
        if (0 < DeleteCount)
        {
            // Queued deletions are applied first. Each uid is searched linearly, its row (the time
            // label's parent) is destroyed and its entry removed; the break stops the index from
            // passing the shortened list.
            for (int d = 0; d < DeleteCount; d++)
            {
                int tempcount = refreshtime.Count;
                for (i = 0; i < tempcount; i++)
                {
                    if (deluid[d] == refreshtime[i].uid)
                    {
                        Debug.Log("Destroy:" + refreshtime[i].lbtime.transform.parent.name);
                        Destroy(refreshtime[i].lbtime.transform.parent.gameObject);
                        refreshtime.RemoveAt(i);
                        break;
                    }
                }
            }
            deluid.Clear();
            mGrid.repositionNow = true;
        }

        int count = refreshtime.Count;
        pb.WarshipTeamInfo tmpinfo;
        float progress = 0f;
        for (i = 0; i < count; i++)
        {
            // Values are read fresh from WorldMapManager on each tick; the rows hold no timing
            // state of their own.
            tmpinfo = WorldMapManager.GetWarshipTeamInfoByUid(refreshtime[i].uid);
            // A negative remaining time is clamped to 0 on the shared team info object itself, so
            // other readers see the clamped value too.
            if (0 > tmpinfo.leftTime)
            {
                tmpinfo.leftTime = 0;
            }
            // p1 is shown while a team is moving (MARCH or INWARD) and p2 while it is gathering.
            // Any other status leaves the row unchanged.
            switch (tmpinfo.status)
            {
                case pb.WarshipTeamStatus.MARCH:
                    refreshtime[i].lbtime.text = str_MARCH + Func.GetFormatTime(tmpinfo.leftTime);
                    // Progress is elapsed time over total time: totalTime 600 and leftTime 150
                    // give 450/600 = 0.75.
                    refreshtime[i].sdtime.value = System.Convert.ToSingle(tmpinfo.totalTime - tmpinfo.leftTime) / tmpinfo.totalTime;
                    refreshtime[i].p1.SetActive(true);
                    refreshtime[i].p2.SetActive(false);
                    break;
                case pb.WarshipTeamStatus.INWARD:
                    refreshtime[i].lbtime.text = str_INWARD + Func.GetFormatTime(tmpinfo.leftTime);
                    refreshtime[i].sdtime.value = System.Convert.ToSingle(tmpinfo.totalTime - tmpinfo.leftTime) / tmpinfo.totalTime;
                    refreshtime[i].p1.SetActive(true);
                    refreshtime[i].p2.SetActive(false);
                    break;
                case pb.WarshipTeamStatus.GATHER:
                    progress = System.Convert.ToSingle(tmpinfo.totalTime - tmpinfo.leftTime) / tmpinfo.totalTime;
                    // The gathered amount is totalSource scaled by progress and truncated. For
                    // example, totalSource 1000 at progress 0.75 shows 750 out of 1000, after
                    // number formatting.
                    refreshtime[i].lbtime.text = str_GATHER + tmpinfo.name + Func.GetFormatNum((int)(tmpinfo.totalSource * progress)) + "/" + Func.GetFormatNum(tmpinfo.totalSource);
                    refreshtime[i].sdtime.value = progress;
                    refreshtime[i].p1.SetActive(false);
                    refreshtime[i].p2.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// 删除每个没时间的item.
    /// </summary>
    /// <param name="uid">item的uid.</param>
    private void AddDeleteUid(long uid)
    {
        // Deletion is deferred to the next OnTimer tick rather than done here.
        deluid.Add(uid);
        // The buttons are grayed on any timeout, not only when the selected team is the one
        // removed.
        DisableBtn();
    }

    private void DisableBtn()
    {
        UIManager.SetButtonColorToGray(btnReturn);
        UIManager.SetButtonColorToGray(btnSpeedUp);
    }

    private void OnTeamClick(GameObject go)
    {
        Debug.Log("OnTeamClick:" + go.name);
        currItemUid = long.Parse(go.name);
        pb.WarshipTeamInfo info = WorldMapManager.GetWarshipTeamInfoByUid(currItemUid);
        // A team missing from WorldMapManager is queued for removal, the same as a timeout.
        if (info == null)
        {
            AddDeleteUid(currItemUid);
            return;
        }

        // Moving teams get the speed-up button and gathering teams get the return button. Only the
        // coloring differs: both click handlers send currItemUid without checking the status.
        switch (info.status)
        {
            case pb.WarshipTeamStatus.MARCH:
            case pb.WarshipTeamStatus.INWARD:
                UIManager.SetButtonColorToGray(btnReturn);
                UIManager.ResetButtonColorToNormal(btnSpeedUp);
                break;
            case pb.WarshipTeamStatus.GATHER:
                UIManager.SetButtonColorToGray(btnSpeedUp);
                UIManager.ResetButtonColorToNormal(btnReturn);
                break;
        }
    }

    private void OnBtnSpeedUpClick(GameObject go)
    {
        // A listener is added on each click, and OnSpeedUpRep removes it.
        Messenger.AddListener<byte[]>(PacketID.PACKET_WT_SPEED_UP_REP, OnSpeedUpRep);
        pb.WTSpeedUpOrInwardReq req = new pb.WTSpeedUpOrInwardReq();
        Debug.Log("currItemUid:" + currItemUid);
        req.uID = currItemUid;
        NetService.SendPacket(PacketID.PACKET_WT_SPEED_UP_REQ, req);
    }

    private void OnSpeedUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WT_SPEED_UP_REP, OnSpeedUpRep);
        pb.WTSpeedUpOrInwardRep rep = NetService.ProtoDeserialize<pb.WTSpeedUpOrInwardRep>(bytes);
        if (rep.isSuccess)
        {
            DisableBtn();
            // On success, WorldMapManager.RemoveOperateWarshipTeam is called for the team and its
            // info is updated from the reply. The row picks up the new values on the next tick.
            WorldMapManager.RemoveOperateWarshipTeam(rep.warshipTeamInfo.uID);
            WorldMapManager.UpdateWarshipTeamInfo(rep);
        }
    }

    private void OnBtnReturnClick(GameObject go)
    {
        Messenger.AddListener<byte[]>(PacketID.PACKET_WT_INWARD_REP, OnReturnRep);
        pb.WTSpeedUpOrInwardReq req = new pb.WTSpeedUpOrInwardReq();
        req.uID = currItemUid;
        NetService.SendPacket(PacketID.PACKET_WT_INWARD_REQ, req);
    }

    private void OnReturnRep(byte[] bytes)
    {
        // Works the same way as OnSpeedUpRep, but on the return (inward) packets.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WT_INWARD_REP, OnReturnRep);
        pb.WTSpeedUpOrInwardRep rep = NetService.ProtoDeserialize<pb.WTSpeedUpOrInwardRep>(bytes);
        if (rep.isSuccess)
        {
            DisableBtn();
            WorldMapManager.RemoveOperateWarshipTeam(rep.warshipTeamInfo.uID);
            WorldMapManager.UpdateWarshipTeamInfo(rep);
        }
    }

    private void OnDestroy()
    {
        // The event is static, so the handler must be detached here.
        WorldMapManager.onTimeOver -= AddDeleteUid;
    }
}
