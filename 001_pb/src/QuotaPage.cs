/*
 * Shows the VIP gift pack for one VIP level at a time and lets the player buy it. ShowVipQuota
 * renders the current level's price and up to four items. CheckVipLv decides whether the buy
 * button is usable, using the player's VIP level and the per-level bought flags. Buying goes from
 * the OnBtnPay confirm alert, to Pay sending the request and listening for the reply, to
 * ItemBuyRep recording the purchase and graying the button.
 */
using UnityEngine;
using pb;

public class QuotaPage : MonoBehaviour
{
    /// <summary>
    /// Cached widgets of one of the four item slots under "Items".
    /// </summary>
    private struct ItemComponent
    {
        public UISprite icon;
        public UILabel num;
        public UILabel name;
        public UILabel dialog;
    }
    Transform thisTF;
    GameObject btnL;
    GameObject btnR;
    GameObject btnBuy;

    GameObject tips;
    UILabel viplv;
    UILabel cost;
    /// <summary>
    /// Level currently shown; it starts at 1, since paging here never goes below 1.
    /// </summary>
    int currVipLv;
    /// <summary>
    /// Discounted price of the shown level, kept so the confirm alert can show it.
    /// </summary>
    int currQuotaCost;

    private QuotaPage.ItemComponent[] quotaPack;

    private void Awake()
    {
        this.thisTF = base.transform;
        this.btnL = this.thisTF.Find("ButtonL").gameObject;
        this.btnR = this.thisTF.Find("ButtonR").gameObject;
        this.btnBuy = this.thisTF.Find("ButtonOK").gameObject;
        UIEventListener.Get(this.btnL).onClick = new UIEventListener.VoidDelegate(this.OnPageTurn);
        UIEventListener.Get(this.btnR).onClick = new UIEventListener.VoidDelegate(this.OnPageTurn);
        UIEventListener.Get(this.btnBuy).onClick = new UIEventListener.VoidDelegate(this.OnBtnPay);
        this.tips = this.thisTF.Find("tips").gameObject;
        this.viplv = this.thisTF.Find("viplv").GetComponent<UILabel>();
        this.cost = this.thisTF.Find("cost").GetComponent<UILabel>();
        this.quotaPack = new QuotaPage.ItemComponent[4];
        Transform items = this.thisTF.Find("Items");
        for (int i = 0; i < 4; i++)
        {
            Transform item = items.Find(i.ToString());
            this.quotaPack[i].icon = item.Find("icon").GetComponent<UISprite>();
            this.quotaPack[i].num = item.Find("num").GetComponent<UILabel>();
            this.quotaPack[i].name = item.Find("name").GetComponent<UILabel>();
            this.quotaPack[i].dialog = item.Find("dialog").GetComponent<UILabel>();
        }
    }

    private void Start()
    {
        this.currVipLv = 1;
        this.ShowVipQuota();
    }

    /// <summary>
    /// Public so VipPanel can re-check after the player's VIP data changes; it returns early if
    /// Awake has not yet found the tips object.
    /// </summary>
    public void CheckVipLv()
    {
        if (null == this.tips)
        {
            return;
        }
        // A level above the player's own shows the tip and grays the button, for example a VIP 3
        // player viewing level 5.
        if (this.currVipLv > PlayerData.playerInfo.vipLevel)
        {
            this.tips.SetActive(true);
            UIManager.SetButtonColorToGray(this.btnBuy);
        }
        else
        {
            this.tips.SetActive(false);
            // Level 0 is raised to 1 so the array index below is never -1.
            if (this.currVipLv == 0)
            {
                this.currVipLv = 1;
            }
            // isBuyVipPack is indexed from 0 for level 1, so level 3 reads element 2; a pack
            // already bought keeps the button gray.
            if (!PlayerData.playerInfo.isBuyVipPack[this.currVipLv - 1])
            {
                UIManager.ResetButtonColorToNormal(this.btnBuy);
            }
            else
            {
                UIManager.SetButtonColorToGray(this.btnBuy);
            }
        }
    }

    private void ShowVipQuota()
    {
        this.btnL.SetActive(false);
        this.btnR.SetActive(false);
        // Left is hidden at level 1 and right from the second-last id on; with 11 ids, right shows
        // for levels 1 through 9.
        if (this.currVipLv > 1)
        {
            this.btnL.SetActive(true);
        }
        if (this.currVipLv < VipConfig.ids.Count - 1)
        {
            this.btnR.SetActive(true);
        }
        this.viplv.text = "VIP " + this.currVipLv;
        this.currQuotaCost = VipConfig.GetQuotaDiscountPriceByID(this.currVipLv);
        this.cost.text = this.currQuotaCost.ToString();
        this.CheckVipLv();
        string[] itemIds;
        string[] itemNums;
        // If the config gives no items for this level, the slots keep whatever they showed before.
        if (!VipConfig.GetQuotaItemsIdAndNumByID(this.currVipLv, out itemIds, out itemNums))
        {
            return;
        }
        int itemId = 0;
        int itemCount = itemIds.Length;
        for (int i = 0; i < 4; i++)
        {
            // Slots past the item count are not touched.
            if (i < itemCount)
            {
                itemId = int.Parse(itemIds[i]);
                UIManager.LoadPicture(this.quotaPack[i].icon, ItemConfig.GetPicByID(itemId), true);
                this.quotaPack[i].num.text = "X" + itemNums[i];
                this.quotaPack[i].name.text = ItemConfig.GetNameByID(itemId);
                this.quotaPack[i].dialog.text = ItemConfig.GetDialogByID(itemId);
            }
        }
    }

    /// <summary>
    /// Both arrows share this handler and are told apart by object name; any other name only
    /// redraws.
    /// </summary>
    private void OnPageTurn(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonL":
                this.currVipLv--;
                break;
            case "ButtonR":
                this.currVipLv++;
                break;
        }
        this.ShowVipQuota();
    }

    private void OnBtnPay(GameObject go)
    {
        Alert.ShowAlert(
            LangConfig.GetString("L0013", new object[]
            {
                this.currQuotaCost,
                " [FFF000]" + LangConfig.GetString("L0068", new object[]
                {
                    this.currVipLv
                }) + "[-]"
            }), new Callback(this.Pay), null);
    }

    /// <summary>
    /// The listener is removed first so each request handles a single reply; the bought flag is set
    /// for the level shown when the reply arrives.
    /// </summary>
    private void ItemBuyRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_BUY_VIPPACK_REP, new Callback<byte[]>(this.ItemBuyRep));
        CommonRep commonRep = NetService.ProtoDeserialize<CommonRep>(bytes);
        if (commonRep.isSuccess)
        {
            PlayerData.playerInfo.isBuyVipPack[this.currVipLv - 1] = true;
            UIManager.SetButtonColorToGray(this.btnBuy);
        }
    }

    private void Pay()
    {
        VipPackBuyReq vipPackBuyReq = new VipPackBuyReq();
        vipPackBuyReq.buyVipLevel = this.currVipLv;
        NetService.SendPacket(PacketID.PACKET_BUY_VIPPACK_REQ, vipPackBuyReq);
        // A reply listener is added for each request and removed again in ItemBuyRep.
        Messenger.AddListener<byte[]>(PacketID.PACKET_BUY_VIPPACK_REP, new Callback<byte[]>(this.ItemBuyRep));
    }
}
