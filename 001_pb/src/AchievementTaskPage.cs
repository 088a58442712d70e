/*
 * Lists achievement tasks as rows in a scrolling grid and filters them with three category
 * toggles. Awake caches the UI children and subscribes UpdateTaskInfo to
 * TaskManager.onGetTaskInfo. Start fills the rank and points labels, then builds a row for each
 * task already in TaskManager.achievementTasks. Every row is cloned from a hidden template, named
 * by its task uID and recorded in toggleTasks with its category, so RefreshDisplaye can show only
 * rows of currTaskType. Claiming a finished row sends a reward request, and waitingReward blocks
 * further claims until OnFinishTask removes the row and credits points and items.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementTaskPage : MonoBehaviour
{
    /// <summary>
    /// Links a row object to its task uid and achievement category, so rows can be filtered by type
    /// and found again for removal.
    /// </summary>
    private struct TogTask {
        public long uid;
        public pb.AchiveType type;
        public GameObject go;
    }

    private Transform thisTF;

    private UILabel labRank;
    private UILabel labNum;
    private UIToggle togBase;
    private UIToggle togMilitary;
    private UIToggle togGlory;
    private UIScrollView scrollView;
    private GameObject goTaskGrid;
    private GameObject goTaskTemp;
    private UIGrid taskGrid;
    private List<TogTask> toggleTasks = new List<TogTask>();
    /// <summary>
    /// Task whose reward request is outstanding; set in OnBtnClick, read and then cleared in
    /// OnFinishTask after a successful reply.
    /// </summary>
    private pb.TaskInfo currTaskInfo;
    private pb.AchiveType currTaskType = pb.AchiveType.BASIC_TYPE;
    /// <summary>
    /// True from sending a reward request until its reply arrives, so only one claim is in flight
    /// at a time.
    /// </summary>
    private bool waitingReward;

    void Awake()
    {
        //缓存
        thisTF = transform;

        labRank = thisTF.Find("rank").GetComponent<UILabel>();
        labNum = thisTF.Find("num").GetComponent<UILabel>();
        // One delegate is shared by all three toggles; OnToggleChange works out which category is
        // selected from their values.
        EventDelegate ev = new EventDelegate(OnToggleChange);
        togBase = thisTF.FindChild("togBase").GetComponent<UIToggle>();
        togBase.onChange.Add(ev);
        togMilitary = thisTF.FindChild("togMilitary").GetComponent<UIToggle>();
        togMilitary.onChange.Add(ev);
        togGlory = thisTF.FindChild("togGlory").GetComponent<UIToggle>();
        togGlory.onChange.Add(ev);
        scrollView = thisTF.Find("Container").GetComponent<UIScrollView>();
        goTaskTemp = thisTF.Find("Container/Grid/Item").gameObject;
        // Clones copy this inactive state, so a row becomes visible only when RefreshDisplaye
        // turns it on.
        goTaskTemp.SetActive(false);
        goTaskGrid = thisTF.Find("Container/Grid").gameObject;
        taskGrid = goTaskGrid.GetComponent<UIGrid>();
		
		// OnDestroy removes this handler, so a destroyed page no longer gets task updates.
		TaskManager.onGetTaskInfo +=UpdateTaskInfo;
    }

    void Start()
    {
        // Takes the first rank entry of the achievement type; if there is none, labRank keeps its
        // prefab text.
        for (int i = 0, length = PlayerData.playerInfo.rankInfos.Count; i < length; i++)
        {
            if (PlayerData.playerInfo.rankInfos[i].type == pb.RankType.ACHIVE_TYPE)
            {
                labRank.text = PlayerData.playerInfo.rankInfos[i].myRecord.rankValue.ToString();
                break;
            }
        }

        UpdatePlayerAchievement();
        InitAchievementTask();
    }

    void UpdatePlayerAchievement()
    {
        // With 120 points and a limit of 500 this shows "120/500".
        labNum.text = PlayerData.playerInfo.achievement + "/" + PlayerData.playerInfo.achievementLimit;
    }

    void InitAchievementTask()
    {
        for (int i = 0, length = TaskManager.achievementTasks.Count; i < length; i++)
        {
            UpdateTaskInfo(TaskManager.achievementTasks[i]);
        }
    }

    void OnToggleChange()
    {
        // Checked in the order base, military, glory; if no toggle is on, currTaskType keeps its
        // previous value and the display is still refreshed.
        if (togBase.value)
        {
            Debug.Log("@dev===>base");
            currTaskType = pb.AchiveType.BASIC_TYPE;
        }
        else if (togMilitary.value)
        {
            Debug.Log("@dev===>military");
            currTaskType = pb.AchiveType.MILITARY_TYPE;
        }
        else if (togGlory.value)
        {
            Debug.Log("@dev===>glory");
            currTaskType = pb.AchiveType.HONOUR_TYPE;
        }
        RefreshDisplaye();
    }

    void RefreshDisplaye()
    {
        // Shows rows whose type matches currTaskType and hides the rest.
        for (int i = 0, length = toggleTasks.Count; i < length; i++)
        {
            if (currTaskType == toggleTasks[i].type)
            {
                toggleTasks[i].go.SetActive(true);
            }
            else
            {
                toggleTasks[i].go.SetActive(false);
            }
        }
        // Asks the grid to lay out the visible rows again, then moves the scroll view back to its
        // start.
        taskGrid.repositionNow = true;
        scrollView.ResetPosition();
    }

    void UpdateTaskInfo(pb.TaskInfo info)
    {
		// Tasks of any other type are ignored, so one handler can take every task update from
		// TaskManager.
		if (info.type != pb.TaskType.ACHIVEMENT_TYPE)
        {
            return;
        }

        // Each call adds a new row and a new toggleTasks entry.
        GameObject go = NGUITools.AddChild(goTaskGrid, goTaskTemp);
        Transform tf = go.transform;
        // OnBtnClick parses this name back from the button's grandparent (BtnGet → finished →
        // row).
        tf.name = info.uID.ToString();
        tf.Find("name").GetComponent<UILabel>().text = info.name;
        tf.Find("schedule").GetComponent<UILabel>().text = "进度：" + info.process + "/" + info.processLimit;
        tf.Find("num").GetComponent<UILabel>().text = info.achievementCount.ToString();
        if (info.isFinished)
        {
            // 设置为最前面
			tf.SetSiblingIndex(0);
			// find
            tf = tf.Find("finished");
            UIEventListener.Get(tf.Find("BtnGet").gameObject).onClick = OnBtnClick;
            tf.gameObject.SetActive(true);
        }
        else
        {
            tf = tf.Find("Unfinished");
            int length = info.rewardList.Count;
            Transform tmpTF = null;
            // There are always three reward slots; with two rewards, reward0 and reward1 are
            // filled and reward2 is hidden.
            for (int i = 0; i < 3; i++)
            {
                tmpTF = tf.Find("reward" + i);
                if (i < length)
                {
                    tmpTF.GetComponent<UILabel>().text = Func.GetFormatNum(info.rewardList[i].count);
                    UIManager.LoadPicture(tmpTF.Find("effect").GetComponent<UISprite>(), MissionRewardConfig.GetIconByID(info.rewardList[i].ID));
                    tmpTF.gameObject.SetActive(true);
                }
                else
                {
                    tmpTF.gameObject.SetActive(false);
                }
            }
            tf.gameObject.SetActive(true);
        }
        toggleTasks.Add(new TogTask { uid = info.uID, type = info.achiveType, go = go });
        // Runs after every added row, so Start's loop refreshes once for each task.
        RefreshDisplaye();
    }

    void OnBtnClick(GameObject go)
    {
        if (waitingReward)
        {
            return;
        }

        UISoundPlayer.PlayUiClickSound();

        // Reads the uID stored in the row name by UpdateTaskInfo.
        long id = long.Parse(go.transform.parent.parent.name);
        Debug.Log("GetReward->id:" + id);
        for (int i = 0, length = TaskManager.achievementTasks.Count; i < length; i++)
        {
            if (id == TaskManager.achievementTasks[i].uID)
            {
                currTaskInfo = TaskManager.achievementTasks[i];
                break;
            }
        }
        if (currTaskInfo == null)
        {
            return;
        }
        waitingReward = true;
        NetService.SendPacket(PacketID.PACKET_GET_TASK_REWARD_REQ, currTaskInfo);
        // The listener is added for each request and removed in OnFinishTask.
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_TASK_REWARD_REP, OnFinishTask);
    }

    void OnFinishTask(byte[] bytes)
    {
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        // Removes the listener and clears waitingReward before the success check, so a failed
        // claim can be made again.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_TASK_REWARD_REP, OnFinishTask);
        waitingReward = false;
        if (rep.isSuccess)
        {
            PlayerData.playerInfo.achievement += currTaskInfo.achievementCount;
            UpdatePlayerAchievement();
            for (int i = 0, length = toggleTasks.Count; i < length; i++)
            {
                if (currTaskInfo.uID == toggleTasks[i].uid)
                {
                    Object.Destroy(toggleTasks[i].go);
                    // Breaking right after RemoveAt keeps the loop from reading with its old
                    // length.
                    toggleTasks.RemoveAt(i);
                    break;
                }
            }
            TaskManager.AddTaskRewardItemsToBackpack(currTaskInfo.rewardList);
            currTaskInfo = null;
        }
    }
	
	void OnDestroy()
	{
		TaskManager.onGetTaskInfo -= UpdateTaskInfo;
	}
}
