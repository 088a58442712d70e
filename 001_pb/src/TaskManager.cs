/*
 * Holds the client's task lists and the daily refresh countdown as static state. Init clears the
 * lists, subscribes GetTaskInfo to PACKET_SYNC_TASK_INFO, and starts a one-second timer if the
 * countdown is positive. Each synced task is stored in its list by type through UpdatePlayerTask
 * before onGetTaskInfo lets open pages redraw. The reward helpers add item-type rewards to
 * PlayerData's backpack stacks.
 */
using UnityEngine;
using System.Collections.Generic;

public static class TaskManager{
    public delegate void OnGetTaskInfo(pb.TaskInfo taskinfo);
	public static OnGetTaskInfo onGetTaskInfo;
	/// <summary>
	/// Zero means no timer is registered. OnTimer resets it to zero when it stops, so
	/// UpdateTaskRefreshTime can register a new timer.
	/// </summary>
	static uint timeID = 0;
	public static List<pb.TaskInfo> plotlineTasks = new List<pb.TaskInfo>();
	public static List<pb.TaskInfo> dailyTasks = new List<pb.TaskInfo>();
	public static List<pb.TaskInfo> achievementTasks = new List<pb.TaskInfo>();

    /// <summary>
    /// 日常任务的刷新倒计时，大于0时有效
    /// </summary>
    public static int time {
        set {
            // The countdown lives on PlayerData.playerInfo.nextFreshTime, so RefreshRep's
            // assignment and this class's decrement work on the same value.
            PlayerData.playerInfo.nextFreshTime = value;
        }
        get {
            return PlayerData.playerInfo.nextFreshTime;
        }
    }
	public static void Init(){
		plotlineTasks.Clear();
		dailyTasks.Clear();
		achievementTasks.Clear();
		Messenger.AddListener<byte[]>(PacketID.PACKET_SYNC_TASK_INFO, GetTaskInfo);
		if(0 < TaskManager.time){
			timeID = TimerManager.Register(1f, OnTimer, -1);
		}
	}
	public static void UpdateTaskRefreshTime(){
		if(0 == timeID){
			timeID = TimerManager.Register(1f, OnTimer, -1);
		}
	}
	static void OnTimer(){
		// Counts down once per second and unregisters at zero. From time 3, three ticks reach 0
		// and the fourth tick stops the timer.
		if(0 < TaskManager.time){
			TaskManager.time--;
		}
		else{
			TimerManager.UnRegister(timeID);
			timeID = 0;
		}
	}
    private static void GetTaskInfo(byte[] bytes) {
        pb.TaskInfo taskinfo = NetService.ProtoDeserialize<pb.TaskInfo>(bytes);
        UpdatePlayerTask(taskinfo);
        if (onGetTaskInfo != null) {
            onGetTaskInfo(taskinfo);
        }
    }
    public static void UpdatePlayerTask(pb.TaskInfo info) {
        switch (info.type) {
            case pb.TaskType.MAIN_TYPE:
				// Keeps at most one main task per mainTaskType. The new info replaces the old
				// entry and moves to the end of the list.
				int plotlineTasksCount = plotlineTasks.Count;
				for (int i = 0; i < plotlineTasksCount; i++){
                    if (plotlineTasks[i].mainTaskType == info.mainTaskType) {
                        plotlineTasks.RemoveAt(i);
                        break;
                    }
                }
                plotlineTasks.Add(info);
                break;
            case pb.TaskType.DAY_TYPE:
                // Keeps at most five daily tasks by dropping the oldest, at index 0. DailyTaskPage
                // finds that missing uID to choose which slot to reuse.
                if (dailyTasks.Count == 5) {
                    dailyTasks.RemoveAt(0);
                }
                dailyTasks.Add(info);
                break;
            case pb.TaskType.ACHIVEMENT_TYPE:
                // Achievement tasks are appended and never replace earlier entries.
                achievementTasks.Add(info);
                break;
            default: break;
        }
    }
    /// <summary>
    /// 增加任务奖励给背包
    /// </summary>
    /// <param name="rewards">Rewards.</param>
    public static void AddTaskRewardItemsToBackpack(List<pb.ObjectInfo> rewards) {
        int count = rewards.Count;
        for (int i = 0; i < count; i++) {
            Debug.Log("rewards .ID" + rewards[i].ID);
            // Only rewards whose MissionRewardConfig type is 1 become backpack items, under the
            // mapped item ID. Other reward types are skipped here.
            if (1 == MissionRewardConfig.GetTypeByID(rewards[i].ID)) {
                AddItemToBackpack(new pb.ObjectInfo() {
                    ID = MissionRewardConfig.GetItemIDByID(rewards[i].ID),
                    count = rewards[i].count
                });
            }
        }
    }
    /// <summary>
    /// 增加任务奖励给背包
    /// </summary>
    /// <param name="item">Item.</param>
    public static void AddItemToBackpack(pb.ObjectInfo item) {
        // isNew becomes true when a stack with this ID is found and its count increased. Otherwise
        // a new entry is appended.
        bool isNew = false;
        List<pb.ItemInfo> items = PlayerData.playerInfo.itemsInBackpack;
        int count = items.Count;
        for (int i = 0; i < count; i++) {
            if (item.ID == items[i].ID) {
                isNew = true;
                items[i].count += item.count;
                break;
            }
        }
        if (!isNew) {
            items.Add(new pb.ItemInfo() { 
                ID = item.ID,
                count = item.count
            });
        }
    }

}
