/*
 * Builds one row per buff item from the item config, and keeps each row's icon, name, bag count,
 * description, remaining time and progress bar in step with the player's buff state. Start fills
 * the resource display, creates the rows, and only then subscribes to the buff-change event, so
 * that a changed ID redraws its own row through UpdateBuffState. While a shown buff has time left,
 * a one-second repeating invoke refreshes times and bars from the player's buff list, and it stops
 * once that list is empty. The OK button uses the selected item. When the bag holds none, it first
 * offers to buy and use it, then sends a request and waits for the matching reply.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 状态/基地buff面板
/// </summary>
public class BuffStatePage : MonoBehaviour
{
    private Transform thisTF;

    private GameObject buffTemp;

    private GameObject buffGrid;

    private BaseResShow brs;

    /// <summary>
    /// Keyed by buff item ID and filled once in InitBuffPageInfo, so later updates reuse the cached
    /// widgets instead of searching the hierarchy again; Add throws if the config lists an ID
    /// twice.
    /// </summary>
    private Dictionary<int, BuffState> buffStates = new Dictionary<int, BuffState>();

    private List<int> buffIds;

    /// <summary>
    /// ID of the selected row. It starts as the first row's ID, and OnBuffClick replaces it by
    /// parsing the clicked row's name.
    /// </summary>
    private int currItemID;

    private GameObject btnUse;

    private struct BuffState
    {
        public UISprite icon;

        public UILabel name;

        public UILabel num;

        public UILabel dialog;

        public UILabel time;

        public UISlider progress;
    }

    void Awake()
    {
        thisTF = transform;

        btnUse = thisTF.Find("ButtonOK").gameObject;
        UIEventListener.Get(btnUse).onClick = OnBtnUse;

        buffTemp = thisTF.Find("Container/Grid/Item").gameObject;
        // The template stays hidden so it takes no place in the grid; each clone is activated on
        // its own.
        buffTemp.SetActive(false);

        buffGrid = thisTF.Find("Container/Grid").gameObject;

        brs = new BaseResShow(thisTF.Find("resource"));
    }

    /// <summary>
    /// buffIds must be loaded before InitBuffPageInfo. updateBaseBuff is subscribed after the rows
    /// exist, since UpdateBuffState skips an ID that has no row.
    /// </summary>
    void Start()
    {
        RefreshEnergy();
        GameManager.onPlayerDataChanged += RefreshEnergy;

        buffIds = ItemConfig.GetBuffItemIds();
        InitBuffPageInfo();

        BaseStateManager.updateBaseBuff += UpdateBuffState;
    }

    void RefreshEnergy()
    {
        brs.Show();
    }

    //Buff面板信息初始化
    private void InitBuffPageInfo()
    {
        int itemsCount = buffIds.Count;

        int bID = 0;
        GameObject bTagObj = null;
        Transform bTagTF = null;
        BuffState bItem;
        for (int i = 0; i < itemsCount; i++)
        {
            bID = buffIds[i];
            bTagObj = NGUITools.AddChild(buffGrid, buffTemp);
            bTagTF = bTagObj.transform;
            // The row name carries the ID so that OnBuffClick can int.Parse it back.
            bTagTF.name = bID.ToString();

            bItem = new BuffState();

            bItem.icon = bTagTF.Find("icon").GetComponent<UISprite>();
            bItem.name = bTagTF.Find("name").GetComponent<UILabel>();
            bItem.num = bTagTF.Find("num").GetComponent<UILabel>();
            bItem.dialog = bTagTF.Find("dialog").GetComponent<UILabel>();
            bItem.time = bTagTF.Find("time").GetComponent<UILabel>();
            bItem.progress = bTagTF.Find("Progress Bar").GetComponent<UISlider>();


            buffStates.Add(bID, bItem);
            bTagObj.SetActive(true);
            // The first row is toggled on and selected, so the Use button has a target before any
            // click.
            if (i == 0)
            {
                bTagObj.GetComponent<UIToggle>().value = true;
                currItemID = bID;
            }
            UIEventListener.Get(bTagObj).onClick = OnBuffClick;

            UpdateBuffState(bID);
        }

        buffGrid.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Redraws one row from config, bag count and the current buff info. An id with no row in
    /// buffStates is ignored.
    /// </summary>
    private void UpdateBuffState(int id)
    {
        BuffState bItem;
        if (!buffStates.TryGetValue(id, out bItem))
        {
            return;
        }
        UIManager.LoadPicture(bItem.icon, ItemConfig.GetPicByID(id), true);
        bItem.name.text = ItemConfig.GetNameByID(id);
        bItem.dialog.text = ItemConfig.GetDialogByID(id);
        bItem.num.text = "×" + ItemConfig.GetItemInBagNumByID(id);

        pb.BuffInfo bInfo = BaseStateManager.GetBuffInfoByID(id);
        if (bInfo == null)
        {
            bItem.time.text = string.Empty;
            bItem.progress.gameObject.SetActive(false);
            return;
        }

        // A positive leftTime shows the bar as the remaining share, e.g. 30 of 120 seconds gives
        // 0.25.
        if (0 < bInfo.leftTime)
        {
            bItem.time.text = Func.GetFormatTime(bInfo.leftTime);
            // ToSingle makes this a float division; integer division would give 0 for any
            // unfinished buff.
            bItem.progress.value = (System.Convert.ToSingle(bInfo.leftTime) / bInfo.totalTime);
            bItem.progress.gameObject.SetActive(true);
            // The guard keeps the timer scheduled once, however many rows have running buffs.
            if (!IsInvoking("UpdateBuffLefttime"))
            {
                InvokeRepeating("UpdateBuffLefttime", 0, 1);
            }
        }
        else
        {
            bItem.time.text = string.Empty;
            bItem.progress.gameObject.SetActive(false);
        }
    }

    void OnBuffClick(GameObject go)
    {
        currItemID = int.Parse(go.name);
        Debug.Log("buff id:" + currItemID);
    }

    void OnBtnUse(GameObject go)
    {
        // A positive bag count uses the item directly; otherwise a confirmation shows its price
        // and name and calls BuyAndUseItem on accept.
        if (0 < ItemConfig.GetItemInBagNumByID(currItemID))
        {
            UseItem();
        }
        else
        {
            Alert.ShowAlert(
                LangConfig.GetString("L0019", ItemTimeManager.GetBuyItemInfoByID(currItemID).price, ItemConfig.GetNameByID(currItemID)),
                BuyAndUseItem
                );
        }
    }
    //使用道具
    void UseItem()
    {
        pb.ItemBuildReq itemReq = new pb.ItemBuildReq();
        itemReq.ID = currItemID;
        NetService.SendPacket(PacketID.PACKET_ITEM_USE_REQ, itemReq);
        // The listener is added per request and removed in ItemUseReq, so each request handles one
        // reply.
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_USE_REP, ItemUseReq);
    }

    void ItemUseReq(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_USE_REP, ItemUseReq);
        pb.ItemBuildRep itemResp = NetService.ProtoDeserialize<pb.ItemBuildRep>(bytes);
        Debug.Log("ItemUseReq-----------------" + itemResp.isSuccess);
        if (itemResp.isSuccess)
        {
            Debug.Log("@dev===>ItemUseReq!!" + itemResp.itemInfo.count);
            ItemTimeManager.UpdateItemIsHave(itemResp.itemInfo);
            // Rows are redrawn here only through the updateBaseBuff event or the one-second timer,
            // not directly from this reply.
            BaseStateManager.RefreshPlayerBuffList(itemResp.buffInfo);
            AutoAlert.Show(LangConfig.GetString("L0037"));
        }
    }

    //直接购买道具并使用
    void BuyAndUseItem()
    {
        pb.ItemBuildReq itemReq = new pb.ItemBuildReq();
        itemReq.ID = currItemID;
        NetService.SendPacket(PacketID.PACKET_ITEM_BUY_USE_REQ, itemReq);
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUY_USE_REP, ItemBuyAndUseReq);
    }

    void ItemBuyAndUseReq(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUY_USE_REP, ItemBuyAndUseReq);
        pb.ItemBuildRep itemResp = NetService.ProtoDeserialize<pb.ItemBuildRep>(bytes);
        if (itemResp.isSuccess)
        {
            Debug.Log("@dev===>ItemBuyAndUseReq!!");
            BaseStateManager.RefreshPlayerBuffList(itemResp.buffInfo);
            AutoAlert.Show(LangConfig.GetString("L0037"));
        }
    }

    void UpdateBuffLefttime()
    {
        // An empty player buff list stops the timer; UpdateBuffState starts it again when a buff
        // with time left appears.
        int buffCount = PlayerData.playerInfo.buffInfos.Count;
        if (buffCount == 0)
        {
            CancelInvoke("UpdateBuffLefttime");
            return;
        }

        pb.BuffInfo bInfo = null;

        for (int i = 0; i < buffCount; i++)
        {
            bInfo = PlayerData.playerInfo.buffInfos[i];
            // Player buffs with no row on this page are skipped.
            if (!buffStates.ContainsKey(bInfo.ID))
            {
                continue;
            }

            buffStates[bInfo.ID].time.text =  Func.GetFormatTime(bInfo.leftTime);
            buffStates[bInfo.ID].progress.value = System.Convert.ToSingle(bInfo.leftTime) / bInfo.totalTime;
            buffStates[bInfo.ID].progress.gameObject.SetActive(true);
        }
    }

    // 销毁事件监听
    private void OnDestroy()
    {
        // Both events are static, so without unsubscribing they would keep calling into the
        // destroyed page.
        GameManager.onPlayerDataChanged -= RefreshEnergy;
        BaseStateManager.updateBaseBuff -= UpdateBuffState;
    }

}
