/*
 * Shows the weekly check-in reward window, filling its label and one slot per reward from
 * PlayerData's weekRewards in Awake. Pressing BtnEnter sends a reward request for the current
 * index and registers CheckCompleted for the reply. CheckCompleted removes that listener, and on
 * success hides the window and marks the week's reward as received. The static ShowCheckPannel is
 * the entry point and opens the window only when the reward is still pending.
 */
using UnityEngine;

public class CheckinPannel : MonoBehaviour
{

    private Transform m_transform;
    private GameObject m_gameObj;
    private UILabel checkTime;

    void Awake()
    {
        m_gameObj = gameObject;
        m_transform = transform;
        // Only BtnEnter is wired here, so the window has no close path of its own apart from a
        // successful claim.
        UIEventListener.Get(m_transform.Find("BtnEnter").gameObject).onClick = Checkin;
        checkTime = m_transform.Find("checktime").GetComponent<UILabel>();
        checkTime.text = LangConfig.GetString("L0116", PlayerData.playerInfo.weekRewards.currIndex);
        // Reward slots are looked up by their index as a child name ("0", "1", ...), so the prefab
        // needs one such child for every entry in rewards.
        for (int i = 0; i < PlayerData.playerInfo.weekRewards.rewardInfo.rewards.Count; i++)
        {
            SetReward(m_transform.Find(i.ToString()), PlayerData.playerInfo.weekRewards.rewardInfo.rewards[i]);
        }
        Debug.Log("Checkins::Awake");
    }

    void Start()
    {

    }

    void Update()
    {

    }

    private void Checkin(GameObject obj)
    {
        pb.GetRewardReq req = new pb.GetRewardReq();
        req.day = PlayerData.playerInfo.weekRewards.currIndex;
        NetService.SendPacket(PacketID.PACKET_GET_7REWARD_REQ, req);
        // The listener is added per click and removed by CheckCompleted when the reply arrives.
        Messenger.AddListener<byte[]>(PacketID.PACKET_GET_7REWARD_REP, CheckCompleted);
    }

    void CheckCompleted(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GET_7REWARD_REP, CheckCompleted);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            // The window is deactivated, not destroyed; setting received keeps ShowCheckPannel
            // from loading it again.
            m_gameObj.SetActive(false);
            PlayerData.playerInfo.weekRewards.rewardInfo.received = true;
        }
    }

    private void SetReward(Transform tf, pb.ObjectInfo info)
    {
        UISprite picSprite = tf.Find("Sprite").GetComponent<UISprite>();

        UILabel nameLab = tf.Find("Label").GetComponent<UILabel>();
        
        UIManager.LoadPicture(picSprite, ItemConfig.GetPicByID(info.ID), false);

        // The count label sits on the slot transform itself, while the name label is its "Label"
        // child.
        UILabel countLab = tf.GetComponent<UILabel>();
        
        countLab.text = "×" + info.count;
        
        nameLab.text = ItemConfig.GetNameByID(info.ID);
    }

    public static void ShowCheckPannel()
    {
        // All three must hold: week data exists, nowPlayerGuideID is -1, and the reward is not yet
        // received.
        if (PlayerData.playerInfo.weekRewards != null && PlayerData.playerInfo.nowPlayerGuideID == -1 && !PlayerData.playerInfo.weekRewards.rewardInfo.received)
        {
            WindowsManager.LoadWindow(WindowsManager.Windows.Checkin);
        }
    }
}
