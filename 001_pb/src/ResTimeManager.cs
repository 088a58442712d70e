/*
 * Counts down the remaining operation time of the player's resource buildings once per timer tick,
 * and asks the server to finish each building whose time reaches zero. Init collects operating
 * buildings from PlayerData, and AddResource adds more later. Both share operateResources and a
 * single TimerManager timer whose id is kept in timeID, where 0 means none is running. The
 * BuildInfo objects are shared by reference, so ResourceBar reads the decremented updateLeftTime
 * directly. The server's finish reply flows through OnFinishUpRep into PlayerData, the onTimeOver
 * subscribers and ResourceCtrl.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ResTimeManager {
    public delegate void OnTimeOver(pb.BuildInfo info);
    /// <summary>
    /// Raised from OnFinishUpRep after a successful finish reply, with the updated building.
    /// </summary>
    public static OnTimeOver onTimeOver;

    private static pb.BuildInfo info;
    public static List<pb.BuildInfo> operateResources = new List<pb.BuildInfo>();
    /// <summary>
    /// Holds the uIDs collected during one OnTimer pass; they are removed after the loop, so
    /// operateResources is not changed while it is being iterated.
    /// </summary>
    private static List<long> waitDelUid = new List<long>();
    /// <summary>
    /// Id of the registered tick timer; 0 means no timer is registered, which AddResource checks
    /// before starting one.
    /// </summary>
    private static uint timeID = 0;

    //是否是remveOR的线程
    private static bool isRemoveOR = false;

    /// <summary>
    /// Must run after PlayerData.playerInfo is loaded. It rebuilds the list from buildings that are
    /// both unlocked and operating, and starts the timer only if at least one qualifies.
    /// </summary>
    public static void Init() {
        waitDelUid.Clear();
        //初始化maxtime
        operateResources.Clear();
        // A new login starts from no timer (logging out clears them all).
        timeID = 0;
        int max = PlayerData.playerInfo.resourceInfos.Count;
        for (int i = 0; i < max; i++) {
            info = PlayerData.playerInfo.resourceInfos[i];
            if (info.isUnlock && info.isOperate) {
                Debug.Log("LocIndex:" + info.LocIndex + " updateLeftTime:" + info.updateLeftTime);
                operateResources.Add(info);
            }
        }
        if (operateResources.Count > 0) {
            //注册计时器
            timeID = TimerManager.Register(1, OnTimer, -1);
        }
        Messenger.AddListener<byte[]>(PacketID.PACKET_RESOURCE_BUILD_OP_FINISH_REP, OnFinishUpRep);
    }

    //添加
    public static void AddResource(pb.BuildInfo info) {
        // Duplicates are detected by uID, so a bar that calls this again for the same building
        // adds nothing and does not restart the timer.
        int count = operateResources.Count;
        for (int i = 0; i < count; i++) {
            if (info.uID == operateResources[i].uID) {
                return;
            }
        }
        operateResources.Add(info);
        //如果运行已经停止则重启该计时器
        if (timeID == 0) {
            timeID = TimerManager.Register(1, OnTimer, -1);
        }
    }

    /// <summary>
    /// Runs once per timer tick. Each operating entry loses one second, clamped at 0, and is
    /// written back to PlayerData. At 0 a finish request is sent and the entry is queued for
    /// removal, so the request goes out only once. Entries whose isOperate was cleared are queued
    /// without a request. Example: updateLeftTime 1 becomes 0 in this tick, the request is sent,
    /// and the entry leaves the list at the end of the same call.
    /// </summary>
    private static void OnTimer() {
        int count = operateResources.Count;
        for (int i = 0; i < count; i++) {
            info = operateResources[i];
            if (info.isOperate) {
                if (info.updateLeftTime > 0) {
                    info.updateLeftTime--;
                }
                else {
                    info.updateLeftTime = 0;
                }
                UpdatePlayerResourceInfos(info);
                //时间结束要通知服务器
                if (info.updateLeftTime == 0) {
                    waitDelUid.Add(info.uID);
                    pb.BuildOperateReq req = new pb.BuildOperateReq();
                    req.uID = info.uID;
                    req.ID = info.ID;
                    NetService.SendPacket(PacketID.PACKET_RESOURCE_BUILD_OP_FINISH_REQ, req);
                }
            }
            else {
                waitDelUid.Add(info.uID);
            }
        }
        //移除已不需要的
        int delnum = waitDelUid.Count;
        if (delnum > 0) {
            // Each queued uID removes at most its first match; the count is reread because
            // RemoveAt shortens the list.
            for (int i = 0; i < delnum; i++) {
                count = operateResources.Count;
                for (int j = 0; j < count; j++) {
                    if (waitDelUid[i] == operateResources[j].uID) {
                        operateResources.RemoveAt(j);
                        break;
                    }
                }
            }
            waitDelUid.Clear();
        }
        //若全完成则剔除掉影藏的Timer
        if (operateResources.Count == 0) {
            // When the list is empty the timer is dropped and timeID is reset to 0, so the next
            // AddResource registers a fresh one.
            TimerManager.UnRegister(timeID);
            timeID = 0;
            waitDelUid.Clear();
        }
    }

    /// <summary>
    /// Only a successful reply is applied. PlayerData is updated first, then the listeners, then
    /// the scene model, and finally a notice shows the building name and level.
    /// </summary>
    private static void OnFinishUpRep(byte[] bytes) {
        pb.BuildOperateCompleteRep rep =
        NetService.ProtoDeserialize<pb.BuildOperateCompleteRep>(bytes);
        if (rep.isSuccess) {
            UpdatePlayerResourceInfos(rep.buildInfo);
            if (onTimeOver != null) {
                onTimeOver(rep.buildInfo);
            }
            ResourceCtrl.UpdateResourceInfo(rep.buildInfo);
            AutoAlert.Show(LangConfig.GetString("L0005", BuildConfig.GetNameByID(rep.buildInfo.ID), rep.buildInfo.level));
        }
    }

    //更新玩家身上信息
    public static void UpdatePlayerResourceInfos(pb.BuildInfo newinfo) {
        // Marks a building that stopped operating in operateResources, then copies its fields into
        // the PlayerData entry with the same LocIndex, or appends it if none matches. The
        // isRemoveOR flag makes a nested call during the marking step return at once.
        if (isRemoveOR) {
            return; //如果是在移除maxtime的工作则不能添加
        }
        bool isHave = false;
        int max = 0;

        if (!newinfo.isOperate) {
            isRemoveOR = true;
            max = operateResources.Count;
            for (int i = 0; i < max; i++) {
                if (newinfo.LocIndex == operateResources[i].LocIndex) {
                    // Clearing the flag instead of removing the entry lets the next OnTimer pass
                    // drop it from the list without sending a finish request.
                    operateResources[i].isOperate = false;
                    break;
                }
            }
            isRemoveOR = false;
            max = 0;
        }
        max = PlayerData.playerInfo.resourceInfos.Count;
        for (int i = 0; i < max; i++) {
            if (newinfo.LocIndex == PlayerData.playerInfo.resourceInfos[i].LocIndex) {
                isHave = true;
                pb.BuildInfo curinfo = PlayerData.playerInfo.resourceInfos[i];
                // Fields are copied into the existing object instead of replacing it, so every
                // holder of that reference, such as operateResources entries taken from
                // PlayerData, sees the new values.
                AssignmentBuildInfo(curinfo, newinfo);
                return;
            }
        }
        if (!isHave) {
            List<pb.BuildInfo> infos = PlayerData.playerInfo.resourceInfos;
            infos.Add(newinfo);
        }
    }

    /// <summary>
    /// Copies every listed field from newinfo onto oldinfo; any field not listed here keeps its old
    /// value.
    /// </summary>
    public static void AssignmentBuildInfo(pb.BuildInfo oldinfo, pb.BuildInfo newinfo) {
        oldinfo.uID = newinfo.uID;
        oldinfo.isUnlock = newinfo.isUnlock;
        oldinfo.isOperate = newinfo.isOperate;
        oldinfo.level = newinfo.level;
        oldinfo.limitLevel = newinfo.limitLevel;
        oldinfo.updateLeftTime = newinfo.updateLeftTime;
        oldinfo.totalUpgradeTime = newinfo.totalUpgradeTime;
        oldinfo.ID = newinfo.ID;
        oldinfo.LocIndex = newinfo.LocIndex;
        oldinfo.energy = newinfo.energy;
    }
}
