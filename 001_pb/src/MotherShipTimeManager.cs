using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// used to operate motherShip time not refersh in consequence of scense change
/// </summary>
public static class MothershipTimeManager
{
    #region INSTANCE FUNCTION

    /// <summary>
    /// building time all over,for panel refersh
    /// </summary>
    public delegate void OnTimeOver();
    /// <summary>
    /// Raised after the server confirms a build finish, so any open panel can redraw itself.
    /// </summary>
    public static OnTimeOver onTimeOver;

    /// <summary>
    /// current info in timer
    /// </summary>
    private static pb.MotherShipInfo info;

    /// <summary>
    /// operate building motherShips
    /// </summary>
    private static List<pb.MotherShipInfo> operateMotherShips = new List<pb.MotherShipInfo>();

    /// <summary>
    /// wait for deleted id
    /// NOTE:need clear at last
    /// </summary>
    static List<long> waitDelId = new List<long>(); 

    /// <summary>
    /// timer register id
    /// </summary>
    static uint timeID = 0;

    /// <summary>
    /// guard while operate list status is being changed
    /// </summary>
    private static bool isRemoveOM = false;

    /// <summary>
    /// init function we need do is judge whether mother ship is in production  last
    /// if is in production we relieve a timer in the instance
    /// </summary>
    public static void Init()
    {
        // Init rebuilds the tracked list from PlayerData, so calling it again drops stale entries.
        // It does not remove the previous finish listener, so a second call adds a duplicate.
        timeID = 0;
        waitDelId.Clear();
        operateMotherShips.Clear();
        #region init mothership build
        for (int i = 0, count = PlayerData.playerInfo.motherShipInfos.Count;
                i < count; i++)
        {
            if (PlayerData.playerInfo.motherShipInfos[i].status == pb.MotherShipStatus.Prodution)
            {
                operateMotherShips.Add(PlayerData.playerInfo.motherShipInfos[i]);
            }
        }
        #endregion end init mothership build

        if (0 < operateMotherShips.Count)
        {
            // A repeat count of -1 is passed so the tick keeps firing until it is unregistered
            // once the list empties.
            timeID = TimerManager.Register(1f, OnTimer, -1);
        }

        
#region warm
        Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_FINISH_REP,
                                      OnMotherShipBuildFinish);
#endregion
    }

    /// <summary>
    /// caution node when list is on forread, but it is new so need change it.
    /// </summary>
    public static void AddMotherShip(pb.MotherShipInfo info)
    {
        // Matched by ID, so each ship type is tracked at most once.
        for (int i = 0, count = operateMotherShips.Count; i < count; i++)
        {
            if (info.ID == operateMotherShips[i].ID)
            {
                return;
            }
        }

        operateMotherShips.Add(info);

        if (0 == timeID)
        {
            timeID = TimerManager.Register(1, OnTimer, -1);
        }
    }

    /// <summary>
    /// design info relieve per 1 second
    /// </summary>
    private static void OnTimer()
    {
        for (int i = 0, count = operateMotherShips.Count; i < count; i++)
        {
            info = operateMotherShips[i];
            if (info.status == pb.MotherShipStatus.Prodution)
            {
                if (0 < info.leftTime)
                {
                    // leftTime is counted down in place on the shared PlayerData object, which is
                    // what the open panel shows.
                    info.leftTime--;
                }
                else
                {
                    info.leftTime = 0;
                }

                UpdateMotherShipsInProduction(info);

                if (0 == info.leftTime)
                {
                    // A finished ship is dropped from tracking right after the finish request goes
                    // out. Completion then rests on the server reply alone.
                    waitDelId.Add(info.ID);

                    pb.MotherShipReq req = new pb.MotherShipReq();
                    req.ID = info.ID;
                    req.uID = info.uID;
                    NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_BUILD_FINISH_REQ, req);
                }
            }
            else
            {
                // Entries no longer in production, such as cancelled ones whose status was copied
                // over, are dropped on the next tick.
                waitDelId.Add(info.ID);
            }
        }

        int delCount = waitDelId.Count;
        if (0 < delCount)
        {
            for (int i = 0; i < delCount; i++)
            {
                int count = operateMotherShips.Count;
                for (int j = 0; j < count; j++)
                {
                    if (waitDelId[i] == operateMotherShips[j].ID)
                    {
                        operateMotherShips.RemoveAt(j);
                        break;
                    }
                }
            }

            waitDelId.Clear();
        }

        // With nothing left to track, the timer is released and timeID reset so AddMotherShip can
        // register a new one.
        if (0 == operateMotherShips.Count)
        {
            TimerManager.UnRegister(timeID);
            timeID = 0;
        }
    }

    #region net ask build function

    /// <summary>
    /// mother ship build finish in timer
    /// </summary>
    /// <param name="bytes"></param>
    private static void OnMotherShipBuildFinish(byte[] bytes)
    {
        pb.MotherShipRep rep = NetService.ProtoDeserialize<pb.MotherShipRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@beldario===>OnMotherShipBuildFinish!!");
            UpdateMotherShipsInProduction(rep.motherShipInfo);

            if (null != onTimeOver)
            {
                onTimeOver();
            }
            AutoAlert.Show(LangConfig.GetString("L0008",
                                                MotherShipConfig.GetNameByID(rep.motherShipInfo.ID)));
        }
    }
    #endregion

    /// <summary>
    /// update motherShips in production
    /// </summary>
    /// <param name="info"></param>
    public static void UpdateMotherShipsInProduction(pb.MotherShipInfo info)
    {
        // Guards against re-entrant calls while the tracked list's status is being written.
        if (isRemoveOM)
        {
            return;
        }
        bool isInList = false;
        #region relive info which in the list's status timer count
        // Only the status is pushed into the tracked entry. OnTimer then drops it because it is no
        // longer in production.
        if (info.status != pb.MotherShipStatus.Prodution)
        {
            isRemoveOM = true;
            for (int i = 0, count = operateMotherShips.Count; i < count; i++)
            {
                if (info.ID == operateMotherShips[i].ID)
                {
                    operateMotherShips[i].status = info.status;
                    break;
                }
            }
            isRemoveOM = false;
        }
        #endregion end status and timer count

        #region relive info which in the class PlayerData.playerInfo.motherShipInfos's status timer count
        for (int i = 0, count = PlayerData.playerInfo.motherShipInfos.Count;
                    i < count; i++)
        {
            if (info.ID == PlayerData.playerInfo.motherShipInfos[i].ID)
            {
                isInList = true;
                AssignmentMotherShipInfo(PlayerData.playerInfo.motherShipInfos[i],info);
                return;
            }
        }
        #endregion end 
        if (!isInList)
        {
            // Ships not yet held by the player are appended, so GetMotherShipInfoByID finds them
            // afterwards.
            PlayerData.playerInfo.motherShipInfos.Add(info);
        }
    }

    /// <summary>
    /// beacuse method refer not copy we need manual copy it
    /// </summary>
    private static void AssignmentMotherShipInfo(pb.MotherShipInfo oldinfo, pb.MotherShipInfo newinfo)
    {
        if (ReferenceEquals(oldinfo, newinfo))
        {
            return;
        }
        oldinfo.uID = newinfo.uID;
        oldinfo.energy = newinfo.energy;
        oldinfo.ID = newinfo.ID;
        oldinfo.status = newinfo.status;
        oldinfo.leftTime = newinfo.leftTime;
        oldinfo.totalTime = newinfo.totalTime;
        
        // Both lists are cleared first and then refilled, so no stale equipment or skills remain.
        oldinfo.equip.Clear();
        oldinfo.skill.Clear();
        oldinfo.equip.AddRange(newinfo.equip);
        oldinfo.skill.AddRange(newinfo.skill);
    }

    /// <summary>
    /// by id to find current mothership info
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static pb.MotherShipInfo GetMotherShipInfoByID(int id)
    {
        int count = PlayerData.playerInfo.motherShipInfos.Count;
        for (var i = 0; i < count; i++)
        {
            if (id == PlayerData.playerInfo.motherShipInfos[i].ID)
            {
                return PlayerData.playerInfo.motherShipInfos[i];
            }
        }
        return null;
    }
    #endregion
}
