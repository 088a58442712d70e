/*
 * Shows up to five daily tasks in fixed slots and drives the accept, speed-up, finish, drop and
 * refresh requests for them. Awake caches each slot's widgets and subscribes UpdateTaskInfo to
 * TaskManager.onGetTaskInfo, so every synced daily task repaints a slot. Start fills the slots
 * from TaskManager.dailyTasks and starts a one-second countdown label. indexToId maps each slot to
 * the uID it shows, and RefreshTaskUiIndex uses it to keep a task in the same slot. Tapping a slot
 * sets currTaskInfo, and ChangTaskBtn picks the buttons from PlayerData.playerInfo.dailyTaskuID.
 * Each request adds a one-shot listener that its reply handler removes before checking isSuccess.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyTaskPage : MonoBehaviour {
    Transform thisTF;
    UILabel refreshTime;
    /// <summary>
    /// One entry per slot, with the index matching the child named 0 to 4 under Container.
    /// TaskComponent is a struct, and an array element is a variable, so Awake writes the fields
    /// through taskComponents[i] in place rather than into a copy.
    /// </summary>
    PlotlineTaskPage.TaskComponent[]
        taskComponents = new PlotlineTaskPage.TaskComponent[5];
    /// <summary>
    /// The task last picked by tapping a slot. The request methods send it, and the speed-up,
    /// finish and drop success handlers set it back to null.
    /// </summary>
    pb.TaskInfo currTaskInfo;
    GameObject btnCanel;
    GameObject btnSpeedUp;
    GameObject btnReceive;
    GameObject btnFulfil;
    /// <summary>
    /// Maps a slot index to the uID of the task drawn there. It is written only at the end of
    /// UpdateTaskInfo, and slots fill in order, so Count is also the next unused slot index.
    /// </summary>
    Dictionary<int, long> indexToId = new Dictionary<int, long>();

    void Awake() {
        thisTF = transform;
        refreshTime = thisTF.Find("Time").GetComponent<UILabel>();
        UIEventListener.Get(thisTF.Find("BtnRefresh").gameObject).onClick = OnBtnClick;
        btnCanel = thisTF.Find("BtnCanel").gameObject;
        btnSpeedUp = thisTF.Find("BtnSpeedUp").gameObject;
        btnReceive = thisTF.Find("BtnReceive").gameObject;
        btnFulfil = thisTF.Find("BtnFulfil").gameObject;
        // All four action buttons stay hidden until a slot is tapped and ChangTaskBtn decides
        // which ones to show.
        btnReceive.SetActive(false);
        btnSpeedUp.SetActive(false);
        btnCanel.SetActive(false);
        btnFulfil.SetActive(false);
        // Every button goes to OnBtnClick, which tells them apart by GameObject name. These object
        // names must match its case labels.
        UIEventListener.Get(btnCanel).onClick = OnBtnClick;
        UIEventListener.Get(btnSpeedUp).onClick = OnBtnClick;
        UIEventListener.Get(btnReceive).onClick = OnBtnClick;
        UIEventListener.Get(btnFulfil).onClick = OnBtnClick;
        Transform container = thisTF.Find("Container");
        Transform t_Item = null;
        Transform t_items = null;
        // Needs five children named 0 to 4 under Container, each with name, schedule, explain, lv,
        // receive and reward0 to reward2 children. Find returns null for a missing child, so the
        // next member access throws and Awake stops.
        for (int i = 0; i < 5; i++) {
            t_Item = container.Find(i.ToString());
            UIEventListener.Get(t_Item.gameObject).onClick = OnTaskClick;
            taskComponents[i].labName = t_Item.Find("name").GetComponent<UILabel>();
            taskComponents[i].labSchedule = t_Item.Find("schedule").GetComponent<UILabel>();
            taskComponents[i].labExplain = t_Item.Find("explain").GetComponent<UILabel>();
            taskComponents[i].labSpare = t_Item.Find("lv").GetComponent<UILabel>();
            taskComponents[i].spFulfil = t_Item.Find("receive").GetComponent<UISprite>();
            taskComponents[i].labRewardsCount = new UILabel[3];
            taskComponents[i].spRewardsIcon = new UISprite[3];
            for (int j = 0; j < 3; j++) {
                t_items = t_Item.Find("reward" + j.ToString());
                taskComponents[i].labRewardsCount[j] = t_items.GetComponent<UILabel>();
                taskComponents[i].spRewardsIcon[j] = t_items.Find("effect").GetComponent<UISprite>();
            }
        }
		// Subscribed here and removed in OnDestroy, so slots are repainted for task syncs only
		// while this page exists.
		TaskManager.onGetTaskInfo += UpdateTaskInfo;
    }
	/// <summary>
	/// The countdown starts first, then the tasks TaskManager already holds are drawn. Tasks that
	/// arrive later come in through the onGetTaskInfo subscription.
	/// </summary>
	void Start() {
        UpdateRefreshTime();
        InitDailyTask ();
	}
    /// <summary>
    /// 初始化日常任务
    /// </summary>
    void InitDailyTask() {
        // Slots are assigned in list order. With five held tasks, dailyTasks[0] to dailyTasks[4]
        // land in slots 0 to 4.
        int count = TaskManager.dailyTasks.Count;
        for (int i = 0; i < count; i++) {
            UpdateTaskInfo(TaskManager.dailyTasks [i]);
        }
    }
    /// <summary>
    /// 更新刷新剩余时间
    /// </summary>
    void UpdateRefreshTime() {
        // RefreshRep calls this again. The guard stops a second InvokeRepeating from running
        // OnTimer twice a second while the first countdown is still running.
        if (!IsInvoking("OnTimer")) {
            InvokeRepeating("OnTimer", 0f, 1f);
        }
    }
    /// <summary>
    /// 刷新剩余时间
    /// </summary>
    void OnTimer() {
        // Only displays TaskManager.time, which TaskManager's own timer decrements. The value is
        // drawn before the check, so the last tick shows time 0 and then stops the repeat.
        refreshTime.text = Func.GetFormatTime(TaskManager.time);
        if (1 > TaskManager.time) {
            CancelInvoke("OnTimer");
        }
    }
    /// <summary>
    /// 刷新任务在界面上的索引，并获得相对应的带界面索引
    /// </summary>
    /// <returns>界面索引</returns>
    /// <param name="info">任务信息</param>
    int RefreshTaskUiIndex(pb.TaskInfo info) {
        // A task already shown keeps its slot.
        foreach (KeyValuePair<int, long> kv in indexToId) {
            if (kv.Value == info.uID) {
                return kv.Key;
            }
        }
        // While fewer than five slots are filled, a new task takes the next index. For example,
        // with keys 0, 1 and 2 present, Count is 3, so the task gets slot 3.
        int dailyTasksCount = indexToId.Count;
        if (dailyTasksCount < 5) {
            return dailyTasksCount;
        }
        // All slots are full: a new task takes the first slot whose uID is no longer in
        // dailyTasks, i.e. the one TaskManager dropped.
        dailyTasksCount = TaskManager.dailyTasks.Count;
        // remainderList gathers the slots whose uID is still in dailyTasks. Example: slots hold
        // uIDs 11 to 15, and TaskManager dropped 11 when it added 16. Slot 0 is then missing from
        // the list, so uID 16 takes slot 0.
        List<int> remainderList = new List<int>();
        foreach (KeyValuePair<int, long> kv in indexToId) {
            for (int i = 0; i < dailyTasksCount; i++) {
                if (kv.Value == TaskManager.dailyTasks[i].uID){
                    remainderList.Add(kv.Key);
                    break;
                }
            }
        }
        foreach (KeyValuePair<int, long> kv in indexToId) {
            if (!remainderList.Contains(kv.Key)) {
                return kv.Key;
            }
        }
        // Reached only when every slot's uID is still in dailyTasks. Slot 0 is then overwritten.
        return 0;
    }
    /// <summary>
    /// 是否是进行中的任务
    /// </summary>
    /// <returns><c>true</c>, if proceed task was ised, <c>false</c> otherwise.</returns>
    /// <param name="index">Index.</param>
    bool IsProceedTask(int index) {
        // Returns false for a slot never filled. Returns true only when the slot's recorded uID is
        // the player's current daily task.
        if (indexToId.ContainsKey(index)) {
            if (indexToId[index] == PlayerData.playerInfo.dailyTaskuID) {
                return true;
            }
            else {
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// 更新界面任务
    /// </summary>
    /// <param name="info">任务信息</param>
    void UpdateTaskInfo(pb.TaskInfo info) {
        // Main and achievement tasks arrive through the same event and are ignored here.
        if (info.type != pb.TaskType.DAY_TYPE) {
            return;
        }
        int index = RefreshTaskUiIndex(info);
        // A negative dailyTaskuID means no daily task is in progress, so the slot shows no text.
        // Otherwise the in-progress slot shows process and processLimit through L0074, and any
        // other slot shows the L0075 text.
        if (0 > PlayerData.playerInfo.dailyTaskuID) {
            taskComponents[index].labSchedule.text = string.Empty;
            taskComponents[index].labExplain.text = string.Empty;
        }
        else {
            if (IsProceedTask(index)) {
                taskComponents[index].labSchedule.text = LangConfig.GetString("L0074", info.process, info.processLimit);
                taskComponents[index].labExplain.text = string.Empty;
            }
            else {
                taskComponents[index].labSchedule.text = string.Empty;
                taskComponents[index].labExplain.text = LangConfig.GetString("L0075");
            }
        }
        taskComponents[index].labName.text = info.name;
        taskComponents[index].labSpare.text = info.starLevel.ToString();
        // The completed marker is shown through alpha, not SetActive, and only when process equals
        // processLimit exactly.
        if (info.process == info.processLimit) {
            taskComponents[index].spFulfil.alpha = 1f;
        }
        else {
            taskComponents[index].spFulfil.alpha = 0f;
        }
        // Zero-count rewards are gathered first and removed afterwards, because removing while
        // indexing forward would skip the next element (counts 0, 0, 5 would keep the second 0).
        // The list is trimmed in place, so the TaskInfo held in dailyTasks and any later reward
        // grant see the shorter list.
        int rewardCount = info.rewardList.Count;
        List<pb.ObjectInfo> zeroCount = new List<pb.ObjectInfo>();
        for (int i = 0; i < rewardCount; i++) {
            if (0 == info.rewardList[i].count) {
                zeroCount.Add(info.rewardList[i]);
            }
        }
        rewardCount = zeroCount.Count;
        for (int i = 0; i < rewardCount; i++) {
            info.rewardList.Remove(zeroCount[i]);
        }
        rewardCount = info.rewardList.Count;
        // Draws at most three rewards. With two left, reward0 and reward1 get a count and an icon
        // and reward2 is hidden; rewards past the third are not drawn.
        for (int i = 0; i < taskComponents[index].labRewardsCount.Length; i++) {
            if (i < rewardCount) {
                taskComponents[index].labRewardsCount[i].text = Func.GetFormatNum(info.rewardList[i].count);
                UIManager.LoadPicture(taskComponents[index].spRewardsIcon[i], MissionRewardConfig.GetIconByID(info.rewardList[i].ID), false);
                taskComponents[index].labRewardsCount[i].gameObject.SetActive(true);
            }
            else {
                taskComponents[index].labRewardsCount[i].gameObject.SetActive(false);
            }
        }
        // Written last so that RefreshTaskUiIndex and IsProceedTask above still see the slot's
        // previous occupant.
        if (indexToId.ContainsKey(index)) {
            indexToId[index] = info.uID;
        }
        else {
            indexToId.Add(index, info.uID);
        }
    }
    /// <summary>
    /// 根据ID获得任务数据
    /// </summary>
    /// <returns>The task info by I.</returns>
    /// <param name="uid">Uid.</param>
    pb.TaskInfo GetTaskInfoByID(long uid) {
        // Returns null once the uid has left dailyTasks. OnTaskClick treats that as an empty slot.
        int dailyTasksCount = TaskManager.dailyTasks.Count;
        for (int i = 0; i < dailyTasksCount; i++) {
            if (uid == TaskManager.dailyTasks[i].uID) {
                return TaskManager.dailyTasks[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 点击任务
    /// </summary>
    /// <param name="go">Go.</param>
    void OnTaskClick(GameObject go) {
        UISoundPlayer.PlayUiClickSound();
        // The slot object's name is its index. Taps on a slot never filled, or whose uID has
        // left dailyTasks, are ignored.
        int index = int.Parse(go.name);
        pb.TaskInfo info = indexToId.ContainsKey(index) ? GetTaskInfoByID(indexToId[index]) : null;
        if (null == info) {
            return;
        }
        currTaskInfo = info;
        Debug.Log("OnTaskClick:" + currTaskInfo.uID);
        ChangTaskBtn();
    }
    /// <summary>
    /// 改变领取试用放弃任何按钮状态
    /// </summary>
    void ChangTaskBtn() {
        // No task in progress shows only Receive, greyed when the selected task isFinished. When
        // the selected task is the one in progress, Cancel shows with either Fulfil (process
        // reached processLimit) or SpeedUp. When a different task is in progress, all four buttons
        // are hidden.
        if (0 > PlayerData.playerInfo.dailyTaskuID) {
            btnReceive.SetActive(true);
            btnSpeedUp.SetActive(false);
            btnCanel.SetActive(false);
            btnFulfil.SetActive(false);
            if (currTaskInfo.isFinished) {
                UIManager.SetButtonColorToGray(btnReceive);
            }
            else {
                UIManager.ResetButtonColorToNormal(btnReceive);
            }
        }
        else if(PlayerData.playerInfo.dailyTaskuID == currTaskInfo.uID) {
            btnReceive.SetActive(false);
            btnCanel.SetActive(true);
            if (currTaskInfo.process == currTaskInfo.processLimit) {
                btnSpeedUp.SetActive(false);
                btnFulfil.SetActive(true);
            }
            else {
                btnSpeedUp.SetActive(true);
                btnFulfil.SetActive(false);
            }
        }
        else {
            btnReceive.SetActive(false);
            btnSpeedUp.SetActive(false);
            btnCanel.SetActive(false);
            btnFulfil.SetActive(false);
        }
    }
    /// <summary>
    /// 按钮事件
    /// </summary>
    /// <param name="go">Go.</param>
    void OnBtnClick(GameObject go) {
        switch (go.name) {
            case "BtnRefresh":
                // While the countdown is above zero, an alert with the amount from
                // BuildApi.GetNeedDiamondBySpeed(time) must be confirmed before RefreshReq runs.
                // At zero the request goes out at once.
                if (0 < TaskManager.time) {
                    Alert.ShowAlert(LangConfig.GetString("L0004", BuildApi.GetNeedDiamondBySpeed(TaskManager.time)),
                        RefreshReq, null);
                }
                else {
                    RefreshReq();
                }
                break;
            case "BtnCanel":
                Alert.ShowAlert(LangConfig.GetString("L0011"), CanelReq, null);
                break;
            case "BtnSpeedUp":
                // The amount in the alert is starLevel times 5; star level 3 shows 15. SpeedUpReq
                // is sent only on confirm.
                int spare = currTaskInfo.starLevel;
                Alert.ShowAlert(LangConfig.GetString("L0004", spare * 5), SpeedUpReq, null);
                break;
            // Receive and Fulfil send their requests at once, with no confirmation alert.
            case "BtnReceive":
                GetTaskReq();
                break;
            case "BtnFulfil":
                OnFinishReq();
                break;
        }
    }
    /// <summary>
    /// 弃用进行中的任务
    /// </summary>
    void SetProceedTask() {
        // Clears the progress and explanation text on filled slots only (index below
        // indexToId.Count). Names, rewards and the completed marker stay as they were.
        int count = indexToId.Count;
        for (int i = 0; i < 5; i++) {
            if (i < count) {
                taskComponents[i].labSchedule.text = string.Empty;
                taskComponents[i].labExplain.text = string.Empty;
            }
        }
    }

	#region 请求
    /// <summary>
    /// 领取日常任务
    /// </summary>
    void GetTaskReq() {
        if (null == currTaskInfo) {
            return;
        }
        // The matching listener is added after sending, and GetTaskRep removes it, so one reply is
        // handled per request.
        NetService.SendPacket(PacketID.PACKET_GET_DAILY_TASK_REQ, currTaskInfo);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_DAILY_TASK_REP, GetTaskRep);
    }
    /// <summary>
    /// 领取任务的返回
    /// </summary>
    /// <param name="bytes">Byte.</param>
    void GetTaskRep(byte[] bytes) {
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_DAILY_TASK_REP, GetTaskRep);
        if (rep.isSuccess) {
            // The order matters here. dailyTaskuID must hold the new uID before UpdateTaskInfo and
            // ChangTaskBtn run, because both read it to draw the slot as in progress and to show
            // Cancel with SpeedUp or Fulfil. The refresh timer is also started if it is idle.
            TaskManager.UpdateTaskRefreshTime();
            PlayerData.playerInfo.dailyTaskuID = currTaskInfo.uID;
            UpdateTaskInfo(currTaskInfo);
            ChangTaskBtn();
        }
    }
    /// <summary>
    /// 刷新请求
    /// </summary>
    void RefreshReq() {
        NetService.SendPacket(PacketID.PACKET_DAILY_TASK_REFRESH_REQ, currTaskInfo);
        Messenger.AddListener<byte[]>(PacketID.PACKET_DAILY_TASK_REFRESH_REP, RefreshRep);
    }
    /// <summary>
    /// 刷新返回
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    void RefreshRep(byte[] bytes) {
        // This reply only updates the countdown; RefreshRep itself redraws no slots.
        pb.DailyTaskRefreshRep rep = NetService.ProtoDeserialize<pb.DailyTaskRefreshRep>(bytes);
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_DAILY_TASK_REFRESH_REP, RefreshRep);
        if (rep.isSuccess) {
            // Stores the new countdown and restarts TaskManager's decrementing timer if it had
            // stopped. It also restarts this page's OnTimer, which CancelInvoke ended at zero.
            PlayerData.playerInfo.nextFreshTime = rep.nextFreshTime;
            TaskManager.UpdateTaskRefreshTime();
            UpdateRefreshTime();
        }
    }
    /// <summary>
    /// 请求加速试用
    /// </summary>
    void SpeedUpReq() {
        NetService.SendPacket(PacketID.PACKET_FINISH_DAILY_TASK_REQ, currTaskInfo);
        Messenger.AddListener<byte[]>(PacketID.PACKET_FINISH_DAILY_TASK_REP, SpeedUpRep);
    }
    /// <summary>
    /// 加速试用返回
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    void SpeedUpRep(byte[] bytes) {
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_FINISH_DAILY_TASK_REP, SpeedUpRep);
        // Success returns dailyTaskuID to -1, which ChangTaskBtn and UpdateTaskInfo read as no
        // task in progress. Rewards then go to the backpack. currTaskInfo is cleared last because
        // the calls before it still read it.
        if (rep.isSuccess) {
            PlayerData.playerInfo.dailyTaskuID = -1;
            currTaskInfo.isFinished = true;
            SetProceedTask();
            ChangTaskBtn();
            TaskManager.AddTaskRewardItemsToBackpack(currTaskInfo.rewardList);
            currTaskInfo = null;
        }
    }
    /// <summary>
    /// 提交任务请求
    /// </summary>
    void OnFinishReq() {
        NetService.SendPacket(PacketID.PACKET_GET_TASK_REWARD_REQ, currTaskInfo);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_TASK_REWARD_REP, OnFinishRep);
    }
    /// <summary>
    /// 提交任务返回
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    void OnFinishRep(byte[] bytes) {
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_TASK_REWARD_REP, OnFinishRep);
        // Takes the same success steps as SpeedUpRep, for the reply to the reward packet.
        if (rep.isSuccess) {
            PlayerData.playerInfo.dailyTaskuID = -1;
            currTaskInfo.isFinished = true;
            SetProceedTask();
            ChangTaskBtn();
            TaskManager.AddTaskRewardItemsToBackpack(currTaskInfo.rewardList);
            currTaskInfo = null;
        }
    }
    /// <summary>
    /// 放弃任务请求
    /// </summary>
    void CanelReq() {
        NetService.SendPacket(PacketID.PACKET_DROP_DAILY_TASK_REQ, currTaskInfo);
        Messenger.AddListener<byte[]>(PacketID.PACKET_DROP_DAILY_TASK_REP, CanelRep);
    }
    /// <summary>
    /// 放弃任务返回
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    void CanelRep(byte[] bytes) {
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_DROP_DAILY_TASK_REP, CanelRep);
        if (rep.isSuccess) {
            // Dropping a task resets dailyTaskuID. Unlike finishing, it leaves isFinished
            // unchanged and grants no rewards.
            PlayerData.playerInfo.dailyTaskuID = -1;
            SetProceedTask();
            ChangTaskBtn();
            currTaskInfo = null;
        }
    }
	#endregion

    /// <summary>
    /// TaskManager.onGetTaskInfo is static, so without this the event would keep calling into a
    /// destroyed page.
    /// </summary>
    void OnDestroy() {
        TaskManager.onGetTaskInfo -= UpdateTaskInfo;
    }
}
