/*
 * Keeps the client-side countdown of the technology being upgraded, plus the list of tech ids in
 * the queue. Init rebuilds the list from player data and calls StartTime, which ticks OnTimer once
 * and then every second through TimerManager. When time runs out, OnTimer sends one finish
 * request. OnFinishUpRep and outside callers pass the server's new data to UpdatePlayerTechInfos,
 * which updates the list and the stored entry and calls StartTime again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pb;

public static class TechTimeManager
{
    /// <summary>
    /// Raised after a finish reply succeeds; pages subscribe to it to redraw.
    /// </summary>
    public static TechTimeManager.OnTimeOver onTimeOver;
	
    /// <summary>
    /// Entry of the tech being timed. It is the object held in player data, so decrementing it
    /// changes what pages read. Null means it is looked up again on the next tick.
    /// </summary>
    public static BuildInfo info;
    
    public static List<int> operateTechIds = new List<int>();
    
    /// <summary>
    /// Handle returned by TimerManager; 0 means no timer is registered.
    /// </summary>
    private static uint timeID = 0;

    // Set while a finish request is awaiting its reply, so the timer sends it only once.
    private static bool finishReqPending = false;

    public static void Init()
    {
        timeID = 0u;
        finishReqPending = false;
        operateTechIds.Clear();
        int count = PlayerData.playerInfo.techInProduc.technologyInfos.Count;
        for (int i = 0; i < count; i++)
        {
            // info serves as the loop variable here; StartTime clears it afterwards.
            info = PlayerData.playerInfo.techInProduc.technologyInfos[i];
            if (info.isUnlock && info.isOperate)
            {
                operateTechIds.Add(info.ID);
            }
        }
        StartTime();
    }

    public static void StartTime()
    {
        // Clearing info makes the next tick look the tech up again from producID, so a new
        // producing tech is picked up even while a timer already runs.
        info = null;
        // A timer is registered only if none is registered and producID is positive. The first
        // tick runs at once, so the countdown starts without a one-second gap.
        if (timeID == 0u && PlayerData.playerInfo.techInProduc.producID > 0L)
        {
            OnTimer();
            timeID = TimerManager.Register(1f, new Callback(OnTimer), -1);
        }
    }

    private static void OnTimer()
    {
        if (info == null)
        {
            info = GetTechInfo((int)PlayerData.playerInfo.techInProduc.producID);
            // When no tech matches, the timer is removed and timeID reset so a later StartTime can
            // register again.
            if (info == null)
            {
                TimerManager.UnRegister(timeID);
                timeID = 0u;
                return;
            }
        }
        if (info.isOperate && info.updateLeftTime > 0)
        {
            info.updateLeftTime--;
        }
        else if (!finishReqPending)
        {
            finishReqPending = true;
            Messenger.AddListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_OP_FINISH_REP, new Callback<byte[]>(OnFinishUpRep));
            BuildOperateReq buildOperateReq = new BuildOperateReq();
            buildOperateReq.uID = info.uID;
            buildOperateReq.ID = info.ID;
            NetService.SendPacket(PacketID.PACKET_TECHNOLOGY_BUILD_OP_FINISH_REQ, buildOperateReq);
        }
    }

    private static void OnFinishUpRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_OP_FINISH_REP, new Callback<byte[]>(OnFinishUpRep));
        finishReqPending = false;
        BuildOperateCompleteRep buildOperateCompleteRep = NetService.ProtoDeserialize<BuildOperateCompleteRep>(bytes);
        if (buildOperateCompleteRep.isSuccess)
        {
            UpdatePlayerTechInfos(buildOperateCompleteRep.buildInfo, buildOperateCompleteRep.producID);
            if (onTimeOver != null)
            {
                onTimeOver();
            }
            AutoAlert.Show(LangConfig.GetString("L0005", new object[]
            {
                TechConfig.GetNameByID(buildOperateCompleteRep.buildInfo.ID),
                buildOperateCompleteRep.buildInfo.level
            }));
        }
    }

    /// <summary>
    /// Linear search of the player's tech list; it returns null when no entry has the id.
    /// </summary>
    public static BuildInfo GetTechInfo(int id)
    {
        int count = PlayerData.playerInfo.techInProduc.technologyInfos.Count;
        for (int i = 0; i < count; i++)
        {
            if (id == PlayerData.playerInfo.techInProduc.technologyInfos[i].ID)
            {
                return PlayerData.playerInfo.techInProduc.technologyInfos[i];
            }
        }
        return null;
    }

    public static void UpdatePlayerTechInfos(BuildInfo newinfo, long curruid)
    {
        Debug.Log(string.Concat(new object[]
        {
            "--------------------UpdatePlayerTechInfos",
            curruid,
            " newinfo.isOperate",
            newinfo.isOperate
        }));
        // producID becomes the tech now in production, which the next tick uses to pick info.
        PlayerData.playerInfo.techInProduc.producID = curruid;
        // An operating tech is appended to the list; a stopped one is removed if present.
        if (newinfo.isOperate)
        {
            operateTechIds.Add(newinfo.ID);
        }
        else
        {
            if (operateTechIds.Contains(newinfo.ID))
            {
                operateTechIds.Remove(newinfo.ID);
            }
        }
        int count = PlayerData.playerInfo.techInProduc.technologyInfos.Count;
        for (int i = 0; i < count; i++)
        {
            if (newinfo.ID == PlayerData.playerInfo.techInProduc.technologyInfos[i].ID)
            {
                // The matching entry is updated in place, so references to it, such as info, see
                // the new values.
                ResTimeManager.AssignmentBuildInfo(PlayerData.playerInfo.techInProduc.technologyInfos[i], newinfo);
                break;
            }
        }
        StartTime();
    }

    public delegate void OnTimeOver();
}
