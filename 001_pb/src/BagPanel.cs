/*
 * Runs the bag-and-shop screen. It builds one row per owned item and one per shop item from
 * PlayerData, filters both lists with the category toggles, and sends use and buy requests to the
 * server. Each row's GameObject name holds its item ID, which the click handlers and UpdateBagItem
 * parse back to find the row's data. A per-ID dictionary of checkmark sprites drives the
 * single-selection highlight. Start builds whichever page is shown first and the other half a
 * second later, then subscribes to static item-expiry and player-data events that OnDestroy
 * removes.
 */
using UnityEngine;
using System.Collections.Generic;

public class BagPanel : MonoBehaviour
{
    /// <summary>
    /// Static, so a caller can set it before the scene loads; OnDestroy puts it back to none, so it
    /// only affects the next opening of the panel.
    /// </summary>
    public static InitShowType initShowType = InitShowType.none;
    public enum InitShowType
    {
        none,                               //只是进入这个界面，不是通过购买资源跳转进来的
        buyRes,                             //通过购买资源跳转进来的
    }

    /// <summary>
    /// Filter categories. All is only a filter state: rows are always tagged buff, chest or other.
    /// </summary>
    enum ItemType
    {
        all,
        buff,
        chest,
        other,
    }
    BaseResShow brs;

    /// <summary>
    /// Template row, hidden here and cloned under the grid for each bag item.
    /// </summary>
    GameObject bagItem;
    GameObject bagTable;
    UIScrollView bagScrollView;

    GameObject shopItem;
    GameObject shopTable;
    UIScrollView shopScrollView;

    /// <summary>
    /// Active filter, read by RefreshDisplaye and set only by OnToggleChange.
    /// </summary>
    ItemType currItemType = ItemType.all;

    UIToggle togAll;
    UIToggle togBuff;
    UIToggle togBox;
    UIToggle togOther;

    UIToggle togBag;
    UIToggle togShop;

    /// <summary>
    /// Selected item IDs. 0 means nothing is selected, and Use and Buy both refuse to send with 0.
    /// </summary>
    int currShopGoodsID = 0;
    int currBagGoodsID = 0;
    /// <summary>
    /// Pairs a spawned row with its category so RefreshDisplaye can show or hide it without looking
    /// the item up again.
    /// </summary>
    struct TogItem
    {
        public ItemType type;
        public GameObject go;
    }

    List<TogItem> bagItems = new List<TogItem>();
    List<TogItem> shopItems = new List<TogItem>();

    /// <summary>
    /// Maps item ID to that row's checkmark sprite. Selection is shown by setting its alpha to 1
    /// and the previous row's alpha to 0.
    /// </summary>
    Dictionary<int, UISprite> bagItemBgs = new Dictionary<int, UISprite>();
    Dictionary<int, UISprite> shopItemBgs = new Dictionary<int, UISprite>();

    GameObject btnUse;
    /// <summary>
    /// Set while a use request is outstanding, so repeated clicks send only one; cleared in
    /// ItemUseReq.
    /// </summary>
    bool isWaitingUseRep = false;
    /// <summary>
    /// Finds every widget by hierarchy path and wires the handlers; the paths must match the
    /// prefab, or Find returns null and the chained call throws.
    /// </summary>
    void Awake()
    {

        Transform tfThis = transform;
        GameObject temp = null;

        UIEventListener.Get(tfThis.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        UIEventListener.Get(tfThis.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;

        tfThis = tfThis.Find("Content");

        brs = new BaseResShow(tfThis.Find("resource"));

        // The bag template is hidden at once, while the shop template stays active until
        // InitShopPage has cloned it.
        bagItem = tfThis.Find("BagPage/Container/Grid/Item").gameObject;
        bagItem.SetActive(false);
        bagTable = tfThis.Find("BagPage/Container/Grid").gameObject;
        bagScrollView = tfThis.Find("BagPage/Container").GetComponent<UIScrollView>();

        shopItem = tfThis.Find("ShopPage/Container/Grid/Item").gameObject;
        shopTable = tfThis.Find("ShopPage/Container/Grid").gameObject;
        shopScrollView = tfThis.Find("ShopPage/Container").GetComponent<UIScrollView>();

        // All four category toggles share one delegate, so OnToggleChange works out the filter
        // from their combined state.
        EventDelegate ed = new EventDelegate(OnToggleChange);

        togAll = tfThis.FindChild("togAll").GetComponent<UIToggle>();
        togAll.onChange.Add(ed);

        togBuff = tfThis.FindChild("togBuff").GetComponent<UIToggle>();
        togBuff.onChange.Add(ed);

        togBox = tfThis.FindChild("togBox").GetComponent<UIToggle>();
        togBox.onChange.Add(ed);

        togOther = tfThis.FindChild("togOther").GetComponent<UIToggle>();
        togOther.onChange.Add(ed);

        btnUse = tfThis.Find("BagPage/ButtonOK").gameObject;

        UIEventListener.Get(tfThis.Find("ShopPage/ButtonOK").gameObject).onClick = OnBtnBuy;
        UIEventListener.Get(btnUse).onClick = OnBtnUse;

        // The Bag and Shop tab toggles are not part of the category filter; clicking them only
        // resets the scroll positions.
        tfThis = tfThis.Find("bg/tog");

        temp = tfThis.Find("ToggleBag").gameObject;
        togBag = temp.GetComponent<UIToggle>();
        UIEventListener.Get(temp).onClick = OnBtnTogClick;

        temp = tfThis.Find("ToggleShop").gameObject;
        togShop = temp.GetComponent<UIToggle>();
        UIEventListener.Get(temp).onClick = OnBtnTogClick;

    }

    void Start()
    {
        ItemTimeManager.newItem = false;
        InitResourceNum();
        // Builds the page the player lands on first and defers the other by 0.5 s. BuyRes also
        // preselects the chest filter and the shop tab.
        switch (initShowType)
        {
            case InitShowType.none:
                InitBagPage();
                togBag.value = true; 
                Invoke("InitShopPage", 0.5f);
                break;
            case InitShowType.buyRes:
                InitShopPage();
                togBox.value = true;
                togShop.value = true;
                Invoke("InitBagPage", 0.5f);
                break;
        }

        // Both events are static, so these handlers must be removed in OnDestroy.
        ItemTimeManager.onTimeOverRefreshBag += RefreshBagItemInfo;
        GameManager.onPlayerDataChanged += InitResourceNum;

        // Scales the content in from zero over half a second.
        iTween.ScaleFrom(transform.Find("Content").gameObject, iTween.Hash("scale", Vector3.zero * 0.3f, "time", 0.5f,"easetype",iTween.EaseType.easeInOutCubic));
    }


    ///////////////////////////////////共用功能区//////////////////////////////////////
    void InitResourceNum()
    {
        brs.Show();
    }


   

    ///////////////////////////////////Bag界面功能//////////////////////////////////////
    private void InitBagPage()
    {
        //索引关闭
        {
            // Destroys any rows from an earlier build before reading the backpack again.
            int leng = bagItems.Count;
            for (int i = 0; i < leng; i++)
            {
                Destroy(bagItems[i].go);
            }

            bagItems.Clear();
        }

        int length = PlayerData.playerInfo.itemsInBackpack.Count;
        pb.ItemInfo info;
        for (int i = 0; i < length; i++)
        {
            info = PlayerData.playerInfo.itemsInBackpack[i];
            // Empty stacks stay in the backpack list but get no row.
            if (info.count == 0) continue;

            AddBagItem(info);
        }

        bagTable.GetComponent<UIGrid>().repositionNow = true;
        // Applies the current filter to the freshly built rows.
        RefreshDisplaye();
    }

    /// <summary>
    /// Clones the template under the grid, fills it, and tags it by ItemConfig type: 1 is buff, 2
    /// is chest, and anything else is other.
    /// </summary>
    private void AddBagItem(pb.ItemInfo info)
    {
        // Zero-count items are ignored here as well, so an unknown ID arriving from UpdateBagItem
        // with count 0 adds nothing.
        if (info.count == 0) return;

        GameObject go = NGUITools.AddChild(bagTable, bagItem);
        ShowBagItemInfo(go.transform, info);

        UIEventListener.Get(go).onClick = OnBagItemClick;
        go.SetActive(true);

        TogItem temp;
        temp = new TogItem();
        int type = ItemConfig.GetTypeByID(info.ID);
        switch (type)
        {
            case 1:
                temp.type = ItemType.buff;
                break;
            case 2:
                temp.type = ItemType.chest;
                break;
            default:
                temp.type = ItemType.other;
                break;
        }
        temp.go = go;
        bagItems.Add(temp);
    }

    /// <summary>
    /// Matches rows by parsing their name as the item ID. Example: rows 101 and 205 with info {ID
    /// 205, count 0}: the row is destroyed, dropped from bagItems and bagItemBgs, and the selection
    /// is cleared if it was 205. With count 3, the label becomes ×3. An ID with no row goes to
    /// AddBagItem.
    /// </summary>
    private void UpdateBagItem(pb.ItemInfo info)
    {
        bool isFind = false;
        int leng = bagItems.Count;
        for (int i = 0; i < leng; i++)
        {
            int id = int.Parse(bagItems[i].go.name);
            if (info.ID == id)
            {
                isFind = true;
                if (info.count == 0)
                {
                    Destroy(bagItems[i].go);
                    // RemoveAt inside the loop is followed by break, so the shifted indices are
                    // never read.
                    bagItems.RemoveAt(i);
                    bagItemBgs.Remove(info.ID);
                    if (currBagGoodsID == info.ID)
                    {
                        currBagGoodsID = 0;
                    }
                }
                else
                {
                    bagItems[i].go.transform.Find("num").GetComponent<UILabel>().text = "×" + info.count;
                }
                break;
            }
        }

        if (!isFind)
        {
            AddBagItem(info);
        }

        bagTable.GetComponent<UIGrid>().repositionNow = true;
    }


    /// <summary>
    /// Handler for ItemTimeManager's expiry event. It re-reads the item by ID, so the passed info
    /// is used only for its ID.
    /// </summary>
    void RefreshBagItemInfo(pb.ItemInfo info)
    {
        UpdateBagItem(ItemTimeManager.GetBagItemInfoByID(info.ID));
    }
  

    /// <summary>
    /// Names the row after its item ID, which is the only link from a clicked row back to its data.
    /// </summary>
    private void ShowBagItemInfo(Transform tf, pb.ItemInfo info)
    {
        int id = info.ID;
        tf.name = id.ToString();
        UIManager.LoadPicture(tf.Find("icon").GetComponent<UISprite>(), ItemConfig.GetPicByID(id),true);          
        tf.Find("icon").GetComponent<UISprite>().MakePixelPerfect();
        tf.Find("name").GetComponent<UILabel>().text = ItemConfig.GetNameByID(id); 
        tf.Find("dialog").GetComponent<UILabel>().text = ItemConfig.GetDialogByID(id); 
        tf.Find("effect").GetComponent<UILabel>().text = string.Empty;
        tf.Find("num").GetComponent<UILabel>().text = "×"+info.count.ToString();
        UISprite sp= tf.Find("checkmark").GetComponent<UISprite>();
        // The checkmark starts hidden. bagItemBgs.Add throws if the ID already has an entry, so
        // each ID must get only one row.
        sp.alpha = 0f;

        bagItemBgs.Add(id, sp);
    }

    /// <summary>
    /// Moves the checkmark from the previous selection to this row; clicking the already-selected
    /// row leaves the highlight as it is.
    /// </summary>
    void OnBagItemClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        int id = int.Parse(go.name);
        if (id != currBagGoodsID)
        {
            if (bagItemBgs.ContainsKey(currBagGoodsID))
            {
                bagItemBgs[currBagGoodsID].alpha = 0f;
            }
            currBagGoodsID = id;
            if (bagItemBgs.ContainsKey(currBagGoodsID))
            {
                bagItemBgs[currBagGoodsID].alpha = 1f;
            }
        }

        // The Use button color follows ItemConfig status: 1 keeps it normal, and any other value
        // greys it.
        Debug.Log("OnBagItemClick:" + currBagGoodsID);

        // 判断一 道具可否使用
        if (ItemConfig.GetStatusByID(currBagGoodsID) == 1)
        {
            UIManager.ResetButtonColorToNormal(btnUse);
        }
        else
        {
            UIManager.SetButtonColorToGray(btnUse);
        }

    }


    /// <summary>
    /// Builds the shop rows from itemsInShop. Type 0 entries get no row; the others map 1 to buff,
    /// 2 to chest and the rest to other.
    /// </summary>
    private void InitShopPage()
    {
        int length = PlayerData.playerInfo.itemsInShop.Count;
        pb.ItemInfo info=null;
        GameObject go;
        TogItem temp;
        int type = 0;
        for (int i = 0; i < length; i++)
        {
             info= PlayerData.playerInfo.itemsInShop[i];
             type = ItemConfig.GetTypeByID(info.ID);
             if (type==0)continue;

             go = NGUITools.AddChild(shopTable,shopItem);
             UIEventListener.Get(go).onClick = OnShopItemClick;     
             ShowShopItemInfo(go.transform,info);
             go.SetActive(true);

             temp = new TogItem();
             switch (type)
             {
                 case 1:
                     temp.type = ItemType.buff;
                     break;
                 case 2:
                     temp.type = ItemType.chest;
                     break;
                 default:
                     temp.type = ItemType.other;
                     break;
             }
             temp.go = go;
             shopItems.Add(temp);
        }

        // The template is hidden only after all clones have been made from it.
        shopItem.SetActive(false);
        shopTable.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Same layout as a bag row, but the number label shows the price instead of a count.
    /// </summary>
    void ShowShopItemInfo(Transform tf, pb.ItemInfo info)
    {
        int id = info.ID;
        tf.name = id.ToString();
        UIManager.LoadPicture(tf.Find("icon").GetComponent<UISprite>(), ItemConfig.GetPicByID(id), true);
        tf.Find("icon").GetComponent<UISprite>().MakePixelPerfect();
        tf.Find("name").GetComponent<UILabel>().text = ItemConfig.GetNameByID(id); 
        tf.Find("dialog").GetComponent<UILabel>().text = ItemConfig.GetDialogByID(id); 
        tf.Find("effect").GetComponent<UILabel>().text = string.Empty;
        tf.Find("num").GetComponent<UILabel>().text = "×" + info.price.ToString();

        UISprite sp = tf.Find("checkmark").GetComponent<UISprite>();
        sp.alpha = 0f;

        // Dictionary.Add throws on a repeated ID, so each shop ID must appear once.
        shopItemBgs.Add(id, sp);
    }

 

    /// <summary>
    /// Same single-selection highlight as OnBagItemClick, but using shopItemBgs and
    /// currShopGoodsID.
    /// </summary>
    void OnShopItemClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        int id = int.Parse(go.name);
        if (id != currShopGoodsID)
        {
            if (shopItemBgs.ContainsKey(currShopGoodsID))
            {
                shopItemBgs[currShopGoodsID].alpha = 0f;
            }
            currShopGoodsID = id;
            if (shopItemBgs.ContainsKey(currShopGoodsID))
            {
                shopItemBgs[currShopGoodsID].alpha = 1f;
            }
        }
        Debug.Log("OnShopItemClick:" + currShopGoodsID);
    }


    /// <summary>
    /// Runs on every toggle change, including the toggle that switches off. The first toggle found
    /// on sets the filter; if none is on, the filter stays as it was.
    /// </summary>
    void OnToggleChange()
    {
        if (togAll.value)
        {
            Debug.Log("@dev===>all");
            currItemType = ItemType.all;
        }
        else if (togBuff.value)
        {
            Debug.Log("@dev===>buff");
            currItemType = ItemType.buff;
        }
        else if (togBox.value)
        {
            Debug.Log("@dev===>box");
            currItemType = ItemType.chest;
        }
        else if (togOther.value)
        {
            Debug.Log("@dev===>other");
            currItemType = ItemType.other;
        }

        RefreshDisplaye();
    }

    /// <summary>
    /// Shows or hides rows in both pages by tag. All shows every row, buff and chest show only rows
    /// with the matching tag, and other shows rows tagged neither buff nor chest.
    /// </summary>
    void RefreshDisplaye()
    {
        int length = 0;
        switch (currItemType)
        {
            case ItemType.all:
                length = bagItems.Count;
                for (int i = 0; i < length; i++)
                {
                    bagItems[i].go.SetActive(true);
                }
                length = shopItems.Count;
                for (int i = 0; i < length; i++)
                {
                    shopItems[i].go.SetActive(true); 
                }
                break;
            case ItemType.buff:
            case ItemType.chest:
                length = bagItems.Count;
                for (int i = 0; i < length; i++)
                {
                    if (currItemType == bagItems[i].type)
                    {
                        bagItems[i].go.SetActive(true);
                    }
                    else
                    {
                        bagItems[i].go.SetActive(false);
                    }
                }
                length = shopItems.Count;
                for (int i = 0; i < length; i++)
                {
                    if (currItemType == shopItems[i].type)
                    {
                        shopItems[i].go.SetActive(true);
                    }
                    else
                    {
                        shopItems[i].go.SetActive(false);
                    }       
                }
                break;
            case ItemType.other:
                length = bagItems.Count;
                for (int i = 0; i < length; i++)
                {
                    if (bagItems[i].type == ItemType.buff || bagItems[i].type == ItemType.chest)
                    {
                        bagItems[i].go.SetActive(false);
                    }
                    else
                    {
                        bagItems[i].go.SetActive(true);
                    }
                }
                length = shopItems.Count;
                for (int i = 0; i < length; i++)
                {
                    if (shopItems[i].type == ItemType.buff || shopItems[i].type == ItemType.chest)
                    {
                        shopItems[i].go.SetActive(false);
                    }
                    else
                    {
                        shopItems[i].go.SetActive(true);
                    }
                }
                break;
        }
        bagTable.GetComponent<UIGrid>().repositionNow = true;
        shopTable.GetComponent<UIGrid>().repositionNow = true;
        //部署修改排序后  滑动区域打开是数据无法自动读取在清零处理
        Debug.Log("------------------0");
        // Delayed by 0.05 s so the scroll views reset after the grids flagged above have
        // repositioned, not before.
        Invoke("ResetSVPos", 0.05f);

    }

    /// <summary>
    /// Switching between the bag and shop tabs snaps both lists back to their start.
    /// </summary>
    void OnBtnTogClick(GameObject go)
    {
        ResetSVPos();
    }
    void ResetSVPos()
    {
        Debug.Log("------------------1");
        bagScrollView.ResetPosition();
        shopScrollView.ResetPosition();
    }

    /// <summary>
    /// Asks for confirmation using the price from ItemTimeManager and the item name; ShopReq is
    /// passed as the confirm callback.
    /// </summary>
    void OnBtnBuy(GameObject go)
    {
        if (currShopGoodsID == 0)
        {
            AutoAlert.Show(LangConfig.GetString("L0114"));
            return;
        }

        //按钮跳转弹出窗口，输入二次确认消费水晶
        pb.ItemInfo info2 = ItemTimeManager.GetBuyItemInfoByID(currShopGoodsID);

        int price = info2.price;
        string name = ItemConfig.GetNameByID(currShopGoodsID);

        Alert.ShowAlert(LangConfig.GetString("L0013", price, name), ShopReq, null);

       
    }

    /// <summary>
    /// The reply listener is added for each request and removed by ItemBuyReq on the first reply.
    /// </summary>
    void ShopReq()
    {
        pb.ItemBuildReq req = new pb.ItemBuildReq();
        req.ID = currShopGoodsID;
        NetService.SendPacket(PacketID.PACKET_ITEM_BUY_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUY_REP, ItemBuyReq);
    }

    /// <summary>
    /// On success, the bought item goes through ItemTimeManager.UpdateItemIsHave and the result
    /// refreshes the bag row. A failed reply changes nothing on screen.
    /// </summary>
    void ItemBuyReq(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUY_REP, ItemBuyReq);

        pb.ItemBuildRep rep = NetService.ProtoDeserialize<pb.ItemBuildRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@dev===>ItemUseReq!!");
            UpdateBagItem(ItemTimeManager.UpdateItemIsHave(rep.itemInfo));
            AutoAlert.Show(LangConfig.GetString("L0035"));

            //****跟踪事件：购买道具
            DCItem.buy(ItemConfig.GetNameByID(rep.itemInfo.ID), GetItemType(rep.itemInfo.ID), rep.itemInfo.count, rep.itemInfo.price, "Diamond", "shop");
        }

    }

    /// <summary>
    /// Category string for analytics, using the same mapping as row tagging: 1 is buff, 2 is chest,
    /// and anything else is other.
    /// </summary>
    string GetItemType(int id)
    {
        string str=string.Empty;
        switch (ItemConfig.GetTypeByID(id))
        {
            case 1:
                str = "buff";
                break;
            case 2:
                str = "chest";
                break;
            default:
                str = "other";
                break;
        }
        return str;
    }

    /// <summary>
    /// Sends one use request for the selected item, and returns silently while an earlier one is
    /// still unanswered.
    /// </summary>
    void OnBtnUse(GameObject go)
    {
        if (currBagGoodsID == 0)
        {
            AutoAlert.Show(LangConfig.GetString("L0114"));
            return;
        }
      

        if (isWaitingUseRep) return;
        isWaitingUseRep = true;

        pb.ItemBuildReq req = new pb.ItemBuildReq();
        req.ID=currBagGoodsID;
        NetService.SendPacket(PacketID.PACKET_ITEM_USE_REQ, req); 
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_USE_REP, ItemUseReq);

    }

    /// <summary>
    /// Clears the wait flag before checking the result, so a failed use also unlocks further
    /// requests. On success it updates the row count, which removes the row at zero, and applies
    /// the returned buff list.
    /// </summary>
    void ItemUseReq(byte[] bytes)
    {  
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_USE_REP, ItemUseReq);
        isWaitingUseRep = false;
        pb.ItemBuildRep rep = NetService.ProtoDeserialize<pb.ItemBuildRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@dev===>ItemUseReq!!");
            UpdateBagItem(ItemTimeManager.UpdateItemIsHave(rep.itemInfo));
            BaseStateManager.RefreshPlayerBuffList(rep.buffInfo);
            AutoAlert.Show(LangConfig.GetString("L0037"));

            //****跟踪事件：消耗道具
            DCItem.consume(ItemConfig.GetNameByID(rep.itemInfo.ID), GetItemType(rep.itemInfo.ID), rep.itemInfo.count, "consume");

        }
        
    }

    void OnBtnHelp(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.Bag;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }



    /// <summary>
    /// Resets the static entry mode and unsubscribes the static events added in Start.
    /// </summary>
    void OnDestroy()
    {
        initShowType = InitShowType.none;
        ItemTimeManager.onTimeOverRefreshBag -= RefreshBagItemInfo;
        GameManager.onPlayerDataChanged -= InitResourceNum;
    }



}
