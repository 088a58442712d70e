/*
 * Holds the world boss list shared by the intelligence screens and counts down each boss's guard
 * or relive time. Init feeds three fixed entries through UpdateWorldBossRep. That method stores
 * each entry by uID, keeps the alive count, registers the TimerManager callback when a countdown
 * is running, and notifies updateBossInfo subscribers. OnTimer decrements the stored objects in
 * place, so listeners see the new values by reading the list. Once no countdown remains, it pushes
 * one fixed entry and unregisters.
 */
using System.Collections.Generic;

public static class IntelligenceManager
{
    public delegate void UpdateBossInfo(pb.WorldBossInfo info);
    /// <summary>
    /// Subscribers receive each entry after it has been stored; WorldBossPanel adds itself in Start
    /// and removes itself in OnDestroy.
    /// </summary>
    public static UpdateBossInfo updateBossInfo;

    private static pb.WorldBossInfo info;
    /// <summary>
    /// Zero means no timer is registered. UpdateWorldBossRep checks it to avoid registering twice,
    /// and OnTimer resets it after unregistering.
    /// </summary>
    private static uint timeID = 0;

    public static List<pb.WorldBossInfo> worldBossInfos = new List<pb.WorldBossInfo>();

#region Timer

    /// <summary>
    /// Recounted from the list each time an entry is stored.
    /// </summary>
    public static int aliveBossNum = 0;

    private static bool shutTimer = true;

    /// <summary>
    /// Alive bosses count guardTime down and dead ones count reliveTime down; a field already at 0
    /// is left alone. shutTimer stays true only when no entry was decremented.
    /// </summary>
    static void OnTimer()
    {
        shutTimer = true;
        int count = worldBossInfos.Count;
        for (int i = 0; i < count; ++i)
        {
            info = worldBossInfos[i];
            if (info.isAlive && 0 < info.guardTime)
            {
                --info.guardTime;
                shutTimer = false;
            }
            else if (!info.isAlive && 0 < info.reliveTime)
            {
                --info.reliveTime;
                shutTimer = false;
            }
        }

        if (shutTimer)
        {
            // This entry reuses uID 1111111111, so UpdateWorldBossInfo replaces the first Init
            // entry in place with an alive boss whose guard time is 0.
            pb.WorldBossInfo bossInfo = new pb.WorldBossInfo();
            bossInfo.uID = 1111111111;
            bossInfo.isAlive = true;
            bossInfo.guardTime = 0;
            bossInfo.point = new pb.Point { x = 123, y = 456 };
            bossInfo.guildReward = new pb.ObjectInfo { ID = 20, count = 30 };
            bossInfo.level = 2;
            bossInfo.personalReward = new pb.ObjectInfo { ID = 25, count = 100 };
            bossInfo.log = new pb.AttackedBossLog();
            bossInfo.log.surplusHpScale = 98;
            bossInfo.log.myGuildValue = new pb.GuildAttackedValue();
            bossInfo.log.top10.Add(new pb.GuildAttackedValue { rank = 1 });
            bossInfo.log.top10.Add(new pb.GuildAttackedValue { rank = 2 });
            bossInfo.log.top10.Add(new pb.GuildAttackedValue { rank = 3 });
            bossInfo.log.top10.Add(new pb.GuildAttackedValue { rank = 4 });
            // Pushed while timeID is still set, so UpdateWorldBossRep cannot register a new timer;
            // with guardTime 0 it would not register one anyway.
            UpdateWorldBossRep(bossInfo);
            TimerManager.UnRegister(timeID);
            timeID = 0;
        }
    }

    #endregion
    
    /// <summary>
    /// After Init the list holds three bosses, two of them alive. The timer runs because the first
    /// has guardTime 30 and the third has reliveTime 30.
    /// </summary>
    public static void Init()
    {
        aliveBossNum = 0;
        List<pb.WorldBossInfo> infos = new List<pb.WorldBossInfo>();

        pb.WorldBossInfo info = new pb.WorldBossInfo();
        info.uID = 1111111111;
        info.isAlive = true;
        info.guardTime = 30;
        info.guildReward = new pb.ObjectInfo { ID = 20, count = 30 };
        info.level = 2;
        info.personalReward = new pb.ObjectInfo { ID = 25, count = 100 };
        info.log = new pb.AttackedBossLog();
        info.log.surplusHpScale = 100;
        infos.Add(info);

        info = new pb.WorldBossInfo();
        info.uID = 1111111112;
        info.isAlive = true;
        info.level = 3;
        info.guardTime = 0;
        info.point = new pb.Point { x = 123, y = 456 };
        info.personalReward = new pb.ObjectInfo { ID = 7, count = 40 };
        info.guildReward = new pb.ObjectInfo { ID = 8, count = 100 };
        info.log = new pb.AttackedBossLog();
        info.log.surplusHpScale = 80;
        info.log.myGuildValue = new pb.GuildAttackedValue();
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 1 });
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 2 });
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 3 });
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 4 });
        infos.Add(info);

        info = new pb.WorldBossInfo();
        info.uID = 1111111113;
        info.isAlive = false;
        info.level = 5;
        info.point = new pb.Point { x = 423, y = 212 };
        info.reliveTime = 30;
        info.reliveTotalTime = 60;
        info.log = new pb.AttackedBossLog();
        info.log.surplusHpScale = 0;
        info.log.myGuildValue = new pb.GuildAttackedValue();
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 1 });
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 2 });
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 3 });
        info.log.top10.Add(new pb.GuildAttackedValue { rank = 4 });
        infos.Add(info);

        int count = infos.Count;
        for (int i = 0; i < count; ++i)
        {
            UpdateWorldBossRep(infos[i]);
        }
    }

    static void UpdateWorldBossRep(pb.WorldBossInfo obj)
    {
        UpdateWorldBossInfo(obj);

        // A timer is needed only while this entry is counting: alive with guard time left, or dead
        // with relive time left.
        if ((obj.isAlive && 0 < obj.guardTime) || (!obj.isAlive && 0 < obj.reliveTime))
        {
            if (0 == timeID)
            {
                timeID = TimerManager.Register(1, OnTimer, -1);
            }
        }

        // The delegate is null when nothing is subscribed.
        if (null != updateBossInfo)
        {
            updateBossInfo(obj);
        }
    }

    /// <summary>
    /// Replaces every entry with the same uID in place, keeping list order, or appends the entry
    /// when none matches. The alive count is rebuilt across the whole list in the same pass.
    /// </summary>
    static void UpdateWorldBossInfo(pb.WorldBossInfo info)
    {
        aliveBossNum = 0;

        bool found = false;
        int count = worldBossInfos.Count;
        for (int i = 0; i < count; ++i)
        {
            if (info.uID == worldBossInfos[i].uID)
            {
                found = true;
                // RemoveAt followed by Insert keeps Count unchanged, so the loop bound stays valid
                // and the alive check below sees the new entry.
                worldBossInfos.RemoveAt(i);
                worldBossInfos.Insert(i, info);
            }

            if (worldBossInfos[i].isAlive)
            {
                aliveBossNum++;
            }
        }

        if (!found)
        {
            worldBossInfos.Add(info);

            if (info.isAlive)
            {
                aliveBossNum++;
            }
        }
    }

    /// <summary>
    /// Linear search by uID; returns null when no entry matches.
    /// </summary>
    public static pb.WorldBossInfo GetWorldBossInfoByUid(long uid)
    {
        int count = worldBossInfos.Count;
        for (int i = 0; i < count; ++i)
        {
            if (uid == worldBossInfos[i].uID)
            {
                return worldBossInfos[i];
            }
        }

        return null;
    }
}
