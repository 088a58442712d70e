/*
 * Shows one card per main-task type, cloned from a hidden template, and lets the player claim the
 * reward of a finished main task. UpdateTaskInfo creates or refreshes the card for
 * info.mainTaskType. Start feeds it TaskManager.plotlineTasks, and TaskManager.onGetTaskInfo feeds
 * it later syncs. FrontTask moves a finished card to the front, switches its toggle on and selects
 * it through OnTaskClick, which finds currTaskInfo by the card's name. OnBtnFulfilClick sends the
 * reward request, and OnFinishTask shows and grants the saved rewards on success.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlotlineTaskPage : MonoBehaviour {
    /// <summary>
    /// Holds the widget references for one task row and is also used by DailyTaskPage. It is a
    /// struct, so a copy read from a dictionary must be written back after it changes, as
    /// UpdateTaskInfo does with id.
    /// </summary>
    public struct TaskComponent {
        public int id;
        public UILabel labName;
        public UILabel labSchedule;
        public UILabel labExplain;
        public UILabel labSpare;
        public UISprite spFulfil;
        public UILabel[] labRewardsCount;
        public UISprite[] spRewardsIcon;
    }
    Transform thisTF;
    GameObject btnFulfil;
    GameObject goTaskGrid;
    GameObject goTaskTemp;
    /// <summary>
    /// Starts as the template's toggle, so the first FrontTask call switches off a widget that is
    /// never shown.
    /// </summary>
    UIToggle activeTog = null;
    UIGrid taskGrid;
    /// <summary>
    /// Holds one card per MainTaskType. The card's GameObject is named after the enum value so that
    /// OnTaskClick can map a tap back to the task.
    /// </summary>
    Dictionary<pb.MainTaskType, TaskComponent> taskItems = new Dictionary<pb.MainTaskType, TaskComponent>();
    pb.TaskInfo currTaskInfo = null;
    /// <summary>
    /// Captured at click time, so the reply handler grants the rewards of the task that was claimed
    /// even if currTaskInfo changes before the reply arrives.
    /// </summary>
    List<pb.ObjectInfo> taskRewards = null;
    void Awake() {
        thisTF = transform;
        btnFulfil = thisTF.Find("btnFulfil").gameObject;
        UIEventListener.Get(btnFulfil).onClick = OnBtnFulfilClick;
        Transform temp = thisTF.Find("Container/Grid");
        goTaskGrid = temp.gameObject;
        taskGrid = goTaskGrid.GetComponent<UIGrid>();
        temp = temp.Find("Item");
        goTaskTemp = temp.gameObject;
        // The template stays inactive. AddChild copies it, and each copy is switched on after its
        // widgets are cached.
        goTaskTemp.SetActive(false);
		activeTog = goTaskTemp.GetComponent<UIToggle>();
        TaskManager.onGetTaskInfo += UpdateTaskInfo;
    }

	void Start() {
        InitPlotlineTask();
	}
    public void InitPlotlineTask() {
        int count = TaskManager.plotlineTasks.Count;
        for (int i = 0; i < count; i++) {
            UpdateTaskInfo(TaskManager.plotlineTasks [i]);
        }
    }
    
    void UpdateTaskInfo(pb.TaskInfo info) {
        if (info.type != pb.TaskType.MAIN_TYPE) {
            return;
        }
        // 是否更新
        bool isNeedUpdate = true;
        TaskComponent item;
        // A known type with the same ID only gets its progress and selection refreshed. A new ID
        // reuses the card but redraws the name, text and rewards.
        if (taskItems.ContainsKey(info.mainTaskType)) {
            item = taskItems[info.mainTaskType];
            if (item.id == info.ID) {
                isNeedUpdate = false;
            }
            else {
                item.id = info.ID;
                taskItems[info.mainTaskType] = item;
            }
        }
        else {
            // This is the first task of this type, so the template is cloned. Its children must be
            // named tag, name, content, schedule, fulfil and reward0 to reward3.
            GameObject goTempTask = NGUITools.AddChild (goTaskGrid, goTaskTemp);
            UIEventListener.Get(goTempTask).onClick = OnTaskClick;
            Transform tf = goTempTask.transform;
            tf.name = info.mainTaskType.ToString();
            item = new TaskComponent();
            item.id = info.ID;
            item.labSpare = tf.Find("tag").GetComponent<UILabel>();
            item.labName = tf.Find("name").GetComponent<UILabel>();
            item.labExplain = tf.Find("content").GetComponent<UILabel>();
            item.labSchedule = tf.Find("schedule").GetComponent<UILabel>();
            item.spFulfil = tf.Find("fulfil").GetComponent<UISprite>();
            item.labRewardsCount = new UILabel[4];
            item.spRewardsIcon = new UISprite[4];
            Transform t_items = null;
            for (int i = 0; i < 4; i++) {
                t_items = tf.Find("reward" + i.ToString());
                item.labRewardsCount [i] = t_items.GetComponent<UILabel>();
                item.spRewardsIcon[i] = t_items.Find("effect").GetComponent<UISprite>();
            }
            taskItems.Add(info.mainTaskType, item);
            goTempTask.SetActive(true);
            // The tag text is set once per card from the type. Types not listed keep the
            // template's text.
            switch (info.mainTaskType) {
                case pb.MainTaskType.ROLE_TYPE:
                    item.labSpare.text = LangConfig.GetString("L0106");
                    break;
                case pb.MainTaskType.ARMY_TYPE:
                    item.labSpare.text = LangConfig.GetString("L0109");
                    break;
                case pb.MainTaskType.BUILD_TYPE:
                    item.labSpare.text = LangConfig.GetString("L0107");
                    break;
                case pb.MainTaskType.LEVEL_TYPE:
                    item.labSpare.text = LangConfig.GetString("L0108");
                    break;
                case pb.MainTaskType.TECH_TYPE:
                    item.labSpare.text = LangConfig.GetString("L0110");
                    break;
                case pb.MainTaskType.RESOURCE_TYPE:
                    item.labSpare.text = LangConfig.GetString("L0111");
                    break;
                default:
                    break;
            }
        }
		// Fulfil goes grey on every update. FrontTask below calls OnTaskClick, which re-enables it
		// when the selected task is finished.
		UIManager.SetButtonColorToGray (btnFulfil);
        // The card root is the parent of the fulfil sprite.
        Transform currTaskTF = item.spFulfil.transform.parent;
        int count = 0;
        if(info.isFinished) {
            item.labSchedule.text = LangConfig.GetString("L0073");
            item.spFulfil.alpha = 1;
            FrontTask(currTaskTF);
        }
        else {
            // 未完成的情况下，前置已完成的任务
            item.labSchedule.text = LangConfig.GetString("L0074", info.process, info.processLimit);
            item.spFulfil.alpha = 0;
            count = TaskManager.plotlineTasks.Count;
            Transform finishedTask = null;
            // For an unfinished update, the first finished card of another type in plotlineTasks,
            // if any, is brought to the front and selected.
            for (int i = 0; i < count; i++) {
                if (info.mainTaskType == TaskManager.plotlineTasks[i].mainTaskType) {
                    continue;
                }
                if (TaskManager.plotlineTasks[i].isFinished && 
                    taskItems.ContainsKey(TaskManager.plotlineTasks[i].mainTaskType)) {
                    finishedTask = taskItems[TaskManager.plotlineTasks[i].mainTaskType].spFulfil.transform.parent;
                    FrontTask(finishedTask);
                    break;
                }
            }
        }
        // Same task ID: the name, rewards, animation and DCTask report are skipped.
        if (!isNeedUpdate) {
            return;
        }


        item.labName.text = info.name;
        item.labExplain.text = info.msg;
        count = info.rewardList.Count;
        // Zero-count rewards are collected first, then removed from info.rewardList in place.
        List<pb.ObjectInfo> zeroCount = new List<pb.ObjectInfo>();
        for (int i = 0; i < count; i++) {
            if (0 == info.rewardList[i].count) {
                zeroCount.Add(info.rewardList[i]);
            }
        }
        count = zeroCount.Count;
        for (int i = 0; i < count; i++) {
            info.rewardList.Remove(zeroCount[i]);
        }
        count = info.rewardList.Count;
        // Up to four rewards are drawn; any beyond that are not shown.
        for (int i = 0; i < 4; i++) {
            if (i < count) {
                item.labRewardsCount[i].text = Func.GetFormatNum(info.rewardList[i].count);
                UIManager.LoadPicture(item.spRewardsIcon[i], MissionRewardConfig.GetIconByID(info.rewardList[i].ID), false);
                item.labRewardsCount[i].gameObject.SetActive(true);
            }
            else {
                item.labRewardsCount[i].gameObject.SetActive(false);
            }
        }
        // The grid re-lays out the cards. The scale-in plays only when no guide is active, and
        // DCTask.begin is reported once per new task ID.
        taskGrid.repositionNow = true;
        if (GuideManager.nowGuide == null) {
            iTween.ScaleFrom(currTaskTF.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        }

        DCTask.begin(info.name, DCTaskType.DC_MainLine);
    }

    /// <summary>
    /// 前置已完成的任务
    /// </summary>
    /// <param name="tf">Tf.</param>
    void FrontTask(Transform tf) {
        activeTog.value = false;
        activeTog = tf.GetComponent<UIToggle>();
        activeTog.value = true;
        // Makes the card the grid's first child.
        tf.SetSiblingIndex(0);
        OnTaskClick(tf.gameObject);
    }

    void OnTaskClick(GameObject go) {
        UISoundPlayer.PlayUiClickSound();
        // The card name is compared with mainTaskType.ToString(). If nothing matches, currTaskInfo
        // keeps its previous value.
        string currTaskType = go.name;
        int size = TaskManager.plotlineTasks.Count;
        for (int i = 0; i < size; i++) {
            if (currTaskType == TaskManager.plotlineTasks[i].mainTaskType.ToString()) {
                currTaskInfo = TaskManager.plotlineTasks[i];
                break;
            }
        }
        Debug.Log("OnTaskClick:" + currTaskType + " currTaskInfo.type" + currTaskInfo.mainTaskType);

        if (currTaskInfo.isFinished) {
            UIManager.ResetButtonColorToNormal (btnFulfil);
		} else {
            UIManager.SetButtonColorToGray (btnFulfil);
		}
	}
    #region 请求

    void OnBtnFulfilClick(GameObject go) {
        // The listener is added before sending. DCTask.complete is reported at click time, before
        // the reply.
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_TASK_REWARD_REP, OnFinishTask);
        NetService.SendPacket(PacketID.PACKET_GET_TASK_REWARD_REQ, currTaskInfo);
        taskRewards = currTaskInfo.rewardList;
        DCTask.complete(currTaskInfo.name);
    }


    void OnFinishTask(byte[] bytes) {
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_TASK_REWARD_REP, OnFinishTask);
        if (rep.isSuccess) {
            // The saved list is shown and added to the backpack only on success, then released.
            TaskRewardTips.Show(taskRewards);
            TaskManager.AddTaskRewardItemsToBackpack(taskRewards);
            taskRewards = null;
        }
    }

    #endregion

    /// <summary>
    /// Removes the static subscription so a destroyed page no longer receives task syncs.
    /// </summary>
    void OnDestroy() {
        TaskManager.onGetTaskInfo -= UpdateTaskInfo;
    }
}
