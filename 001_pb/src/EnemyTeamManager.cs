/*
 * Counts down the remaining time of each known enemy team once per second and removes teams whose
 * time has run out. Init subscribes to the new-enemy-team packet and starts the timer. Each team
 * received is appended to PlayerData's list and restarts the timer if it had stopped. OnTimer,
 * registered with TimerManager, decrements leftTime, removes expired entries and notifies
 * onTeamUpdate for each removal. It unregisters itself once the list is empty; a timeID of 0 marks
 * the timer as stopped.
 */
using UnityEngine;
using pb;

public static class EnemyTeamManager  
{
    public delegate void OnTeamUpdate();

    public static OnTeamUpdate onTeamUpdate = null;
    private static uint timeID;

    public static WarshipTeamInfo info = null;

    /// <summary>
    /// tick
    /// </summary>
    private static void OnTimer()
    {
        // Walking the list backwards lets RemoveAt drop entries without shifting the ones not yet
        // visited.
        for (int i = PlayerData.playerInfo.enemyTeamInfos.Count - 1; i >= 0;i-- )
        {
            info = PlayerData.playerInfo.enemyTeamInfos[i];
            // A team with leftTime 3 drops to 2, 1 and 0 over three ticks and is removed on the
            // fourth.
            if (0 < info.leftTime)
            {
                info.leftTime--;
            }
            else
            {
                PlayerData.playerInfo.enemyTeamInfos.RemoveAt(i);

                if (onTeamUpdate != null)
                {
                    onTeamUpdate();
                }
            }
        }

        if (PlayerData.playerInfo.enemyTeamInfos.Count == 0)
        {
            TimerManager.UnRegister(timeID);
            timeID = 0;
        }
    }

    /// <summary>
    /// 开始计时
    /// </summary>
    public static void StartTime()
    {
        // The timeID check keeps a second timer from being registered while one is already
        // running.
        if (timeID == 0 && 0 < PlayerData.playerInfo.enemyTeamInfos.Count)
        {
            info = null;
            timeID = TimerManager.Register(1f, OnTimer,-1);
        }
    }

	/// <summary>
	/// init enter game
	/// </summary>
	public static void Init() 
    {
        Messenger.AddListener<byte[]>(PacketID.PACKET_NEW_ENEMY_TEAM, OnNewEnemyTeamRep);
        timeID = 0;
        StartTime();
	}

    /// <summary>
    /// new enemy team rep
    /// </summary>
    /// <param name="bytes"></param>
    private static void OnNewEnemyTeamRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_BUILD_FINISH_REP, OnNewEnemyTeamRep);
        Debug.Log("@dev===>OnNewEnemyTeamRep!!" + PlayerData.playerInfo.enemyTeamInfos.Count);
        PlayerData.playerInfo.enemyTeamInfos.Add(NetService.ProtoDeserialize<WarshipTeamInfo>(bytes));
        Debug.Log("@dev===>OnNewEnemyTeamRep!!" + PlayerData.playerInfo.enemyTeamInfos.Count);
        StartTime();

        if (onTeamUpdate != null)
        {
            onTeamUpdate();
        }
    }
}
