/*
 * Drives the 30-day sign-in panel, whose slots are children "0" to "29" of Group plus a separate
 * cycle reward. Awake draws every slot from PlayerData's dailyReward and adds a late-claim marker,
 * cloned from the AddGet template, to each earlier day left unclaimed. CheckCanReceive moves the
 * single CanGet marker onto whichever reward can be claimed now and sets that slot's click
 * handler. A click stores the slot in currGo and sends PACKET_GET_30REWARD_REQ, with a one-based
 * day or 31 for the cycle reward. The matching reply handler removes its listener, updates
 * PlayerData locally on success, then redraws the slot and calls CheckCanReceive again.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyRewardPanel : MonoBehaviour
{
    private Transform canGetTips;
    private Transform cycleReward;
    private Transform dailyGroup;
    private UILabel continuLab;
    /// <summary>
    /// Zero-based index of today's slot, derived from the one-based value in PlayerData.
    /// </summary>
    private int currIndex;

    private Transform addGetTips;
    private GameObject currGo;
    /// <summary>
    /// Maps a slot index to the late-claim marker cloned onto it, so the marker can be found and
    /// destroyed once that day is claimed.
    /// </summary>
    private Dictionary<int, Transform> addRewardTips = new Dictionary<int, Transform>();

    void Awake()
    {
        Transform tf = transform;
        UIEventListener.Get(tf.Find("ButtonClose").gameObject).onClick = OnCloseClick;
        canGetTips = tf.Find("CanGet");
        canGetTips.gameObject.SetActive(false);
        addGetTips = tf.Find("AddGet");
        addGetTips.gameObject.SetActive(false);
        cycleReward = tf.Find("CycleReward");
        continuLab = tf.Find("ContinuousNumber").GetComponent<UILabel>();
        dailyGroup = tf.Find("Group");
        // Example: a server currIndex of 5 gives 4, so slot "4" is today and slots "0" to "3" are
        // earlier days.
        currIndex = PlayerData.playerInfo.dailyReward.currIndex - 1;
        Debug.Log ("++++++++++++++++++++++++++++++++++++++++" + PlayerData.playerInfo.dailyReward.rewardInfos.Count);
        // The loop count is fixed at 30, so rewardInfos must hold at least 30 entries and Group
        // must have children named "0" to "29".
        for (int i = 0; i < 30; i++)
        {
            SetBtnState(dailyGroup.Find(i.ToString()), PlayerData.playerInfo.dailyReward.rewardInfos[i]);
            //计算补领的处理
            if (!PlayerData.playerInfo.dailyReward.rewardInfos[i].received && i < currIndex)
            {
                // Only days before today qualify; today's unclaimed slot is handled by
                // CheckCanReceive. With currIndex 4, unclaimed days 0 to 3 receive markers.
                SetAddReceive(dailyGroup.Find(i.ToString()), PlayerData.playerInfo.dailyReward.rewardInfos[i]);
            }
        }
        SetBtnState(cycleReward, PlayerData.playerInfo.dailyReward.cycleReward);
        CheckCanReceive();
    }

    /// <summary>
    /// Draws one slot from its first reward: the icon goes on Background and "×count" on Label. A
    /// received slot shows its "Sprite" child at full alpha and dims the icon and count to half;
    /// otherwise "Sprite" is hidden.
    /// </summary>
    void SetBtnState(Transform tf, pb.RewardInfo info)
    {
        if (info.rewards != null)
        {
            Debug.Log("SetBtn****************************************************");
        }

        if (info.rewards.Count == 0)
        {
            Debug.Log("SetBtn======================================================" + info.rewards.Count);
        }
        
        UISprite sprite = tf.Find("Background").GetComponent<UISprite>();
        
        UILabel label = tf.Find("Label").GetComponent<UILabel>();
        
        // Only rewards[0] is displayed, so each RewardInfo is expected to carry at least one
        // reward.
        UIManager.LoadPicture(sprite, ItemConfig.GetPicByID(info.rewards[0].ID), false);
        
        label.text = "×" + info.rewards[0].count.ToString();
        
        if (info.received)
        {
            tf.Find("Sprite").GetComponent<UISprite>().alpha = 1;
            sprite.alpha = 0.5f;
            label.alpha = 0.5f;
        }
        else
        {
            tf.Find("Sprite").GetComponent<UISprite>().alpha = 0;
        }
    }

    void SetAddReceive(Transform tf, pb.RewardInfo info)
    {
        // The AddGet template stays inactive, so each clone is activated after being parented to
        // the slot and given a zero offset and unit scale.
        Transform go = Object.Instantiate(addGetTips) as Transform;
        go.parent = tf;
        go.localPosition = Vector3.zero;
        go.localScale = Vector3.one;
        go.gameObject.SetActive(true);
        // The slot's click handler becomes AddDayReward. CheckCanReceive may later replace it on
        // today's slot only.
        UIEventListener.Get(tf.gameObject).onClick = AddDayReward;
        // Dictionary.Add throws on a duplicate key, so each slot may receive a marker only once.
        addRewardTips.Add(int.Parse(tf.name), go);
    }

    void CheckCanReceive()
    {
        // The label shows the count of claimed days.
        continuLab.text = LangConfig.GetString("L0115", PlayerData.playerInfo.dailyReward.count);
        Transform tf = null;
        // The cycle reward takes priority: it becomes claimable once count reaches total and it
        // has not been received.
        if (PlayerData.playerInfo.dailyReward.count == PlayerData.playerInfo.dailyReward.total && !PlayerData.playerInfo.dailyReward.cycleReward.received)
        {
            tf = cycleReward;
            // CanGet is a single object that is reparented, so only one reward shows it at a time.
            canGetTips.parent = tf;
            canGetTips.localPosition = Vector3.zero;
            canGetTips.gameObject.SetActive(true);
            UIEventListener.Get(tf.gameObject).onClick = GetCycleReward;
        }else if (!PlayerData.playerInfo.dailyReward.rewardInfos[currIndex].received)
        {
            // Today's slot gets the marker and its click handler is replaced with GetDayReward.
            tf = dailyGroup.Find(currIndex.ToString());
            canGetTips.parent = tf;
            canGetTips.localPosition = Vector3.zero;
            canGetTips.gameObject.SetActive(true);
            UIEventListener.Get(tf.gameObject).onClick = GetDayReward;
        }
        else
        {
            // Nothing is claimable, so the marker is hidden but left under its last parent.
            canGetTips.gameObject.SetActive(false);
        }
    }

    private void AddDayReward(GameObject go)
    {
        // Slot names are parsed back to indices. A slot whose marker was already removed still
        // routes clicks here, so this check ignores them.
        int index = int.Parse(go.name);
        
        if (!addRewardTips.ContainsKey(index))
            return;
        currGo = go;
        // Asks for confirmation with L0117 formatted with 15; SendAddMsg runs only when the player
        // confirms.
        Alert.ShowAlert(LangConfig.GetString("L0117", 15), SendAddMsg);
    }
    
    private void SendAddMsg()
    {
        pb.GetRewardReq req = new pb.GetRewardReq();
        // currGo keeps the clicked slot until the reply; the day sent is one-based, so slot "3"
        // requests day 4.
        req.day = int.Parse(currGo.name) + 1;
        NetService.SendPacket(PacketID.PACKET_GET_30REWARD_REQ, req);
        // All three claim paths use the same reply packet ID, each listening with its own handler.
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_30REWARD_REP, AddDayRewardRep);
    }
    
    private void AddDayRewardRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_30REWARD_REP, AddDayRewardRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            //补发物品
            int index = int.Parse(currGo.name);
            // The late-claim marker is destroyed here and its key removed from addRewardTips.
            Destroy(addRewardTips[index].gameObject);
            addRewardTips.Remove(index);
            // The claimed entry is fetched by the clicked slot's index, flagged and stored back at
            // the same position.
            pb.RewardInfo info = PlayerData.playerInfo.dailyReward.rewardInfos[index];
            info.received = true;
            PlayerData.playerInfo.dailyReward.rewardInfos[index] = info;
            // The local count is raised so CheckCanReceive sees it. Example: 29 of 30 becomes 30,
            // which can make the cycle reward claimable.
            PlayerData.playerInfo.dailyReward.count++;
            SetBtnState(currGo.transform, info);
            CheckCanReceive();
            currGo = null;
        }
    }

    private void GetCycleReward(GameObject go)
    {
        Debug.Log(go.name);
        currGo = go;
        pb.GetRewardReq req = new pb.GetRewardReq();
        // Day 31 asks for the cycle reward, one past the 30 daily slots.
        req.day = 31;
        NetService.SendPacket(PacketID.PACKET_GET_30REWARD_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_30REWARD_REP, GetCycleRewardRep);
    }
    
    private void GetCycleRewardRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_30REWARD_REP, GetCycleRewardRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            PlayerData.playerInfo.dailyReward.cycleReward.received = true;
            // currGo here is the cycleReward object, so its own display is redrawn as received.
            SetBtnState(currGo.transform, PlayerData.playerInfo.dailyReward.cycleReward);
            CheckCanReceive();
            currGo = null;
        }
    }

    private void GetDayReward(GameObject go)
    {
        Debug.Log ("++++++++++++++++++++++++++++++++++++++++++++++++++++++++++" + go.name);
        currGo = go;
        pb.GetRewardReq req = new pb.GetRewardReq();
        // Same one-based day scheme as the late claim: slot "4" requests day 5.
        req.day = int.Parse(go.name) + 1;
        NetService.SendPacket(PacketID.PACKET_GET_30REWARD_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_30REWARD_REP, GetDayRewardRep);
    }

    private void GetDayRewardRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_30REWARD_REP, GetDayRewardRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            // currIndex is used rather than the slot name, because CheckCanReceive assigns
            // GetDayReward only to today's slot.
            pb.RewardInfo info = PlayerData.playerInfo.dailyReward.rewardInfos[currIndex];
            info.received = true;
            PlayerData.playerInfo.dailyReward.rewardInfos[currIndex] = info;
            PlayerData.playerInfo.dailyReward.count++;
            SetBtnState(currGo.transform, info);
            CheckCanReceive();
            currGo = null;
        }
    }

    private void OnCloseClick(GameObject go)
    {
        UIManager.DeleteUI(gameObject);
    }
}
