/*
 * Shows the world bosses from IntelligenceManager as a grid of items and, on request, a log page
 * for one selected boss. Each item's labels and sprites are cached in a BossState keyed by boss
 * uID. UpdateBossState redraws one boss and is also subscribed to
 * IntelligenceManager.updateBossInfo from Start until OnDestroy. A local one-second OnTimer only
 * redraws countdown labels from the shared list, whose values IntelligenceManager decrements.
 * currBossUid, set by item clicks, decides which boss the log page shows.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldBossPanel : MonoBehaviour
{
    /// <summary>
    /// -1 means no boss is selected, and InitLog then keeps the boss page showing.
    /// </summary>
    private long currBossUid = -1;

    struct BossState
    {
        public GameObject alive;
        public UILabel lv;
        public UILabel point;
        public UILabel guardTime;
        public UISprite personalRewardIcon;
        public UILabel personalRewardCount;
        public UISprite guildRewardIcon;
        public UILabel guildRewardCount;

        public GameObject relive;
        public UISlider progress;
        public UILabel reliveTime;
    }

    /// <summary>
    /// Filled by SetBossInfo. UpdateBossState and OnTimer index it by uID, so the entry must
    /// already exist or the indexer throws.
    /// </summary>
    private Dictionary<long, BossState> bossStates = new Dictionary<long, BossState>();

    private GameObject pageBoss;
    private GameObject pageLog;

    private Transform bossItem;
    private Transform itemParent;

    private UIGrid mGrid;

    private UILabel bossIntroduction;

    private UILabel bossInfo;
    private UILabel bossHp;
    private UILabel ownGuild;
    private UILabel[] ranks;

    private pb.WorldBossInfo info;
    private bool shutTimer = true;

    void Awake()
    {
        Transform root = this.transform;
        Transform tf = root.Find("PageBoss");
        pageBoss = tf.gameObject;

        UIEventListener.Get(tf.Find("Logbuch").gameObject).onClick = this.OnButtonClick;

        bossIntroduction = tf.Find("Label").GetComponent<UILabel>();

        itemParent = tf.Find("Container/Grid");

        mGrid = itemParent.GetComponent<UIGrid>();
        bossItem = itemParent.Find("Item");

        tf = root.Find("PageLogbuch");
        pageLog = tf.gameObject;

        UIEventListener.Get(tf.Find("Back").gameObject).onClick = this.OnButtonClick;

        bossInfo = tf.Find("BossInfo").GetComponent<UILabel>();
        bossHp = tf.Find("HP").GetComponent<UILabel>();
        ownGuild = tf.Find("OwnGuild").GetComponent<UILabel>();

        tf = tf.Find("GuildRank");
        ranks = new UILabel[10];
        for (int i = 0; i < 10; ++i)
        {
            ranks[i] = tf.Find(i.ToString()).GetComponent<UILabel>();
        }
    }

    void Start()
    {
        RefreshBossList(IntelligenceManager.worldBossInfos);

        IntelligenceManager.updateBossInfo += this.UpdateBossState;
    }

    /// <summary>
    /// Reuses existing grid children in order, including the template item, clones the template for
    /// any extra entries and hides surplus children. Example: three bosses with one child reuse
    /// that child and clone two more.
    /// </summary>
    void RefreshBossList(List<pb.WorldBossInfo> infos)
    {
        int childCount = itemParent.childCount;
        int infoCount = infos.Count;

        for (int i = 0; i < infoCount; ++i)
        {
            Transform tf;
            if (i < childCount)
            {
                tf = itemParent.GetChild(i);
            }
            else
            {
                tf = Instantiate(bossItem) as Transform;
                tf.parent = itemParent;
                tf.localScale = Vector3.one;
            }

            SetBossInfo(tf, infos[i]);
        }

        if (childCount > infoCount)
        {
            for (int i = infoCount; i < childCount; ++i)
            {
                itemParent.GetChild(i).gameObject.SetActive(false);
            }
        }

        if (0 < infoCount)
        {
            currBossUid = infos[0].uID;
            // Selects the first boss and turns on the template's toggle; repositionNow makes the
            // grid lay out the new children.
            bossItem.GetComponent<UIToggle>().value = true;
        }

        mGrid.repositionNow = true;
    }

    void SetBossInfo(Transform tf, pb.WorldBossInfo info)
    {
        // ItemClick parses this name back into currBossUid.
        tf.name = info.uID.ToString();

        BossState bossState = new BossState();

        Transform alive= tf.Find("Alive");
        bossState.alive = alive.gameObject;
        bossState.lv = alive.Find("Lv").GetComponent<UILabel>();
        bossState.point = alive.Find("point").GetComponent<UILabel>();
        bossState.guardTime = alive.Find("GuardTime").GetComponent<UILabel>();
        bossState.personalRewardIcon = alive.Find("reward0").GetComponent<UISprite>();
        bossState.personalRewardCount = alive.Find("reward0/Label").GetComponent<UILabel>();
        bossState.guildRewardIcon = alive.Find("reward1").GetComponent<UISprite>();
        bossState.guildRewardCount = alive.Find("reward1/Label").GetComponent<UILabel>();

        Transform relive = tf.Find("Relive");
        bossState.relive = relive.gameObject;
        bossState.progress = relive.Find("Progress Bar").GetComponent<UISlider>();
        bossState.reliveTime = relive.Find("RefreshTime").GetComponent<UILabel>();

        // Listing the same boss again overwrites its cached references with those from this item.
        if (bossStates.ContainsKey(info.uID))
        {
            bossStates[info.uID] = bossState;
        }
        else
        {
            bossStates.Add(info.uID, bossState);
        }

        UpdateBossState(info);

        GameObject go = tf.gameObject;
        go.SetActive(true);
        UIEventListener.Get(go).onClick = this.ItemClick;
    }

    void UpdateBossState(pb.WorldBossInfo info)
    {
        BossState bossState = bossStates[info.uID];

        bossState.alive.SetActive(info.isAlive);
        bossState.relive.SetActive(!info.isAlive);

        if (info.isAlive)
        {
            bossState.lv.text = info.level.ToString();
            // Coordinates appear only once the guard time has run out; while it runs, the
            // remaining time shows and the position is masked.
            if (0 >= info.guardTime)
            {
                bossState.guardTime.gameObject.SetActive(false);
                bossState.point.text = "(X" + info.point.x + " Y" + info.point.y + ")";
            }
            else
            {
                bossState.guardTime.gameObject.SetActive(true);
                bossState.guardTime.text = Func.GetFormatTime(info.guardTime);
                bossState.point.text = "(X??? Y???)";
            }

            UIManager.LoadPicture(bossState.personalRewardIcon, ItemConfig.GetPicByID(info.personalReward.ID), false);
            bossState.personalRewardCount.text = "X" + info.personalReward.count.ToString();
            UIManager.LoadPicture(bossState.guildRewardIcon, ItemConfig.GetPicByID(info.guildReward.ID), false);
            bossState.guildRewardCount.text = "X" + info.guildReward.count.ToString();
        }
        else
        {
            // The fraction of the relive wait that has passed, converted to float first so the
            // division keeps its fraction. With a total of 60 and 30 remaining, the value is 0.5.
            bossState.progress.value = System.Convert.ToSingle(info.reliveTotalTime - info.reliveTime) / info.reliveTotalTime;
            bossState.reliveTime.text = Func.GetFormatTime(info.reliveTime);
        }

        if (currBossUid == info.uID)
        {
            UpdateLog(info);
        }

        // Starts the per-second redraw only if none is pending, so repeated updates do not stack
        // repeats.
        if (!this.IsInvoking())
        {
            InvokeRepeating("OnTimer", 0.0f, 1.0f);
        }

        bossIntroduction.text = LangConfig.GetString("L0104", IntelligenceManager.aliveBossNum, 12);
    }

    #region Timer

    /// <summary>
    /// Decrements nothing itself; it reads the values IntelligenceManager has counted down and
    /// cancels itself once no boss is counting.
    /// </summary>
    private void OnTimer()
    {
        shutTimer = true;
        int count = IntelligenceManager.worldBossInfos.Count;
        for (int i = 0; i < count; ++i)
        {
            info = IntelligenceManager.worldBossInfos[i];
            if (info.isAlive && 0 < info.guardTime)
            {
                bossStates[info.uID].guardTime.text = Func.GetFormatTime(info.guardTime);
                shutTimer = false;
            }
            else if (!info.isAlive && 0 < info.reliveTime)
            {
                bossStates[info.uID].progress.value = System.Convert.ToSingle(info.reliveTotalTime - info.reliveTime) / info.reliveTotalTime;
                bossStates[info.uID].reliveTime.text = Func.GetFormatTime(info.reliveTime);
                shutTimer = false;
            }
        }

        if (shutTimer)
        {
            CancelInvoke("OnTimer");
        }
    }

    #endregion


    private void ItemClick(GameObject go)
    {
        Debug.Log("ItemClick " + go.name);
        // long.Parse relies on SetBossInfo having named the item by its uID.
        currBossUid = long.Parse(go.name);
    }

    private void OnButtonClick(GameObject go)
    {
        switch(go.name)
        {
            case "Logbuch":
                InitLog(true);
                break;
            case "Back":
                InitLog(false);
                break;
        }
    }

    /// <summary>
    /// Opening the log requires a selected boss. Closing the log also clears the selection, so
    /// another item click is needed before the log opens again.
    /// </summary>
    private void InitLog(bool isActive)
    {
        if (-1 == currBossUid)
        {
            isActive = false;
        }

        if (isActive)
        {
            pageBoss.SetActive(false);
            pageLog.SetActive(true);

            // The log page is activated first so that UpdateLog's active check passes.
            UpdateLog(IntelligenceManager.GetWorldBossInfoByUid(currBossUid));
        }
        else
        {
            pageBoss.SetActive(true);
            pageLog.SetActive(false);

            currBossUid = -1;
        }
    }

    private void UpdateLog(pb.WorldBossInfo info)
    {
        // Returns early while the log page is hidden, so calls from UpdateBossState for the
        // selected boss only redraw an open log.
        if (!pageLog.activeInHierarchy) { return; }

        if (0 >= info.guardTime)
        {
            bossInfo.text = "BOSS LV:" + info.level + "   (X" + info.point.x + "  Y" + info.point.y + ")";
        }
        else
        {
            bossInfo.text = "BOSS LV:" + info.level + "   (X???  Y???)";
        }
        bossHp.text = info.log.surplusHpScale + "%";

        if (PlayerData.playerInfo.isInGuild)
        {
            ownGuild.text = info.log.myGuildValue.value + " (" + info.log.myGuildValue.scale + "%)";
        }
        else
        {
            ownGuild.text = "--";
        }

        int count = info.log.top10.Count;
        for (int i = 0; i < count; ++i)
        {
            pb.GuildAttackedValue log = info.log.top10[i];
            // Each entry goes to the label at rank minus 1, so ranks must lie between 1 and 10.
            ranks[log.rank - 1].text = "NO." + log.rank + "  " + log.guildName + " Bombard and sink" + log.value + " (" + log.scale + "%)";
        }
        // Clears labels by position, from the entry count up. With Init's four ranks 1 to 4,
        // labels 0 to 3 are filled and labels 4 to 9 are emptied.
        for (int i = count; i < 10; ++i)
        {
            ranks[i].text = string.Empty;
        }
    }

    void OnDestroy()
    {
        // Removes the subscription so the static delegate stops calling this destroyed panel.
        IntelligenceManager.updateBossInfo -= this.UpdateBossState;
    }
}
