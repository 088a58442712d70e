/*
 * Builds a scrolling list of the items the player may make and lets them pick one and a quantity
 * before sending a make request to the server. Awake finds the child widgets and wires the
 * scrollbar and buttons. Start fills the grid from ItemConfig and selects the centred row, and it
 * re-selects whenever the MovingControl drag finishes or BuildManager reports a completion. The
 * quantity is kept in currGoodsNum and mirrored in the scrollbar as currGoodsNum / maxCanMakeNum.
 * The time, gold and badge labels are recomputed from currItemInfo after every change.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

public class ItemMakePage : MonoBehaviour
{
    /// <summary>
    /// ItemMakeReq sets this toggle to true after a successful make reply, so it must be assigned
    /// before a make can succeed.
    /// </summary>
    [HideInInspector]
    public UIToggle togQueue;
	Transform thisTF;
    UIScrollBar scrollbar;
    UILabel labNum;
    UILabel labTime;
    UILabel labGold;
    UILabel labMedal;
    GameObject temp;
    MovingControl mc;

    /// <summary>
    /// True while SetScrollBarValue moves the bar from code, so the next OnScrollBarChange skips
    /// once instead of recomputing the count from the bar position.
    /// </summary>
    bool isNumClick;
    /// <summary>
    /// Filled in the same order as selectedBGs by InitItemMakePage, so mc.centerIndex indexes both
    /// lists for the same row.
    /// </summary>
    List<int> canMakeItemIDList = new List<int>();
    List<UISprite> selectedBGs = new List<UISprite>();

    int currGoodsID;
    int currGoodsNum;

    /// <summary>
    /// Capped at 100 by SetCurrItemMakeNeed; zero or less means the selected item cannot be made
    /// now.
    /// </summary>
    int maxCanMakeNum;

    GameObject btnMake;

    ItemInfo currItemInfo; 

    void Awake()
    {
		thisTF = transform;

        mc = (thisTF.Find("Container").gameObject).AddComponent<MovingControl>();
        // Template row: each permitted item gets a clone of it, and the template is then hidden.
        temp = thisTF.Find("Container/Grid/Item").gameObject;
        labNum = thisTF.Find("Scroll Bar/LabelCount").GetComponent<UILabel>();
        labTime = thisTF.Find("SpriteTime/LabelTime").GetComponent<UILabel>();
        labGold = thisTF.Find("res1/Label").GetComponent<UILabel>();
        labMedal = thisTF.Find("res2/Label").GetComponent<UILabel>();
        btnMake = thisTF.Find("ButtonOK").gameObject;

        EventDelegate ed = new EventDelegate(OnScrollBarChange);
        scrollbar = thisTF.Find("Scroll Bar").GetComponent<UIScrollBar>();
	    scrollbar.onChange.Add(ed);
        // Minus and plus share SetItemNum, which tells them apart only by GameObject name, so
        // renaming either object in the scene silences it.
        UIEventListener.Get(thisTF.Find("ButtonMinus").gameObject).onClick = SetItemNum;
        UIEventListener.Get(thisTF.Find("ButtonPlus").gameObject).onClick = SetItemNum;
        UIEventListener.Get(btnMake).onClick = OnBtnMake;
    }

    void Start()
    {
        // The grid must exist before SetCurrItemMakeNeed reads mc.centerIndex into
        // canMakeItemIDList.
        InitItemMakePage();
        SetCurrItemMakeNeed();
        mc.onDragFinished += SetCurrItemMakeNeed;

        // Removed again in OnDestroy.
        BuildManager.completeEventer.addCallback(BuildComplete);
    }

    void InitItemMakePage()
    {
        int sum = ItemConfig.idList.Count;
        int itemID = 0;
        GameObject grid = temp.transform.parent.gameObject;
        for (int i = 0; i < sum; i++)
        {
            itemID = ItemConfig.idList[i];
            // Only items whose permit value is exactly 1 get a row.
            if (1 == ItemConfig.GetPermitByID(itemID))
            {
                //add can make items
                canMakeItemIDList.Add(itemID);
                
                //add items's info
                GameObject itemGroup = NGUITools.AddChild(grid, temp);
                itemGroup.name = itemID.ToString();
                ShowItemInfo(itemGroup.transform, itemID);
                itemGroup.SetActive(true);

                itemGroup.AddComponent<MovCtrlContents>().movingControl = mc;
            }
        }
        // Hidden only after cloning; each clone was activated on its own, so the clones stay
        // visible.
        temp.SetActive(false);
        grid.GetComponent<UIGrid>().repositionNow = true;
        mc.isNarrow = false;
        mc.StartSet();
    }

	void ShowItemInfo(Transform tf, int id)
    {
        UIManager.LoadPicture(tf.Find("icon").GetComponent<UISprite>(), ItemConfig.GetPicByID(id), true);
        tf.Find("name").GetComponent<UILabel>().text = ItemConfig.GetNameByID(id);
		tf.Find("dialog").GetComponent<UILabel>().text = ItemConfig.GetDialogByID(id);
		tf.Find("effect").GetComponent<UILabel>().text = string.Empty;
        // One background per row, appended in the same order as canMakeItemIDList so the highlight
        // loop can match by index.
        selectedBGs.Add(tf.Find("CurrBackground").GetComponent<UISprite>());
    }

	/// <summary>
	/// Resets the quantity to 1 for the centred item, highlights its row and recomputes the cap.
	/// For example, a cap of 250 from GetCurrMaxCanMakeNum is clamped to 100, and the bar is set to
	/// 1/100 = 0.01. A cap of 0, or a factory level of 0, greys the button, forces the bar to 1 and
	/// sets the quantity to 0.
	/// </summary>
	public void SetCurrItemMakeNeed()
    {
        // With no makeable items there is nothing to select, and indexing the empty list would
        // throw.
        if(0 == canMakeItemIDList.Count)
            return;

        currGoodsNum = 1;
        currGoodsID = canMakeItemIDList[mc.centerIndex];

        //mark current item
        for(int i = 0, sum = selectedBGs.Count; i < sum; i++)
        {
            if(i == mc.centerIndex)
                selectedBGs[i].enabled = true;
            else
                selectedBGs[i].enabled = false;
        }

        currItemInfo = ItemTimeManager.GetItemInfoByID(currGoodsID);
        maxCanMakeNum = Func.GetCurrMaxCanMakeNum(currItemInfo.energy);
        if(0 < maxCanMakeNum && 0 < ItemConfig.GetCurrItemFactoryLv())
        {
			UIManager.ResetButtonColorToNormal (btnMake);
            if(100 < maxCanMakeNum)
                maxCanMakeNum = 100;

            scrollbar.value = System.Convert.ToSingle(currGoodsNum) / maxCanMakeNum;
        }
        else
        {
            //button color is gray and reset value
            UIManager.SetButtonColorToGray (btnMake);
            scrollbar.value = 1.0f;
            currGoodsNum = 0;
        }

        ShowScrollBarValue();
        Debug.Log("centerindex: " +  mc.centerIndex +" currID:" + currGoodsID);
    }

    /// <summary>
    /// Turns a user drag into a count. With a cap of 40, a value of 0.26 gives 10.4, which
    /// Convert.ToInt32 rounds to 10. A value of 0.01 gives 0.4, which rounds to 0; that is raised
    /// to 1, and the bar snaps to 1/40 = 0.025.
    /// </summary>
    void OnScrollBarChange()
    {
        if(isNumClick)
        {
            isNumClick = false;
        }
        else
        {
            // When nothing can be made, any drag snaps the bar back to full, matching the greyed
            // state.
            if(1 > maxCanMakeNum)
            {
                scrollbar.value = 1.0f; 
            }
            else
            {
                currGoodsNum = System.Convert.ToInt32(scrollbar.value * maxCanMakeNum);
                if(0 == currGoodsNum && 0 < maxCanMakeNum)
                {
                    currGoodsNum = 1;
                    scrollbar.value = System.Convert.ToSingle(currGoodsNum) / maxCanMakeNum;
                }
                ShowScrollBarValue();
            }
        }
    }

    /// <summary>
    /// Used by the plus and minus buttons to set an exact count and move the bar to match.
    /// </summary>
    void SetScrollBarValue(int num)
    {
        isNumClick = true;
        currGoodsNum = num;
        scrollbar.value = currGoodsNum / (maxCanMakeNum * 1.0f);
        ShowScrollBarValue();
    }

    /// <summary>
    /// Multiplies the per-unit gold, badge and time costs by the quantity; for example, 500 gold
    /// times 3 gives 1500. At quantity 0 the single-unit figures are shown, and the time is wrapped
    /// in NGUI red colour markup. A cost is also shown in red when the player holds less than it.
    /// </summary>
    void ShowScrollBarValue()
    {
        labNum.text = currGoodsNum.ToString();

		long totalGold = currItemInfo.energy.gold;
        int totalBadge = currItemInfo.energy.needBadge;
        if(0 < currGoodsNum)
        {
            totalGold *= currGoodsNum;
            totalBadge *= currGoodsNum;
			labTime.text = Func.GetFormatTime(currItemInfo.totalTime * currGoodsNum);
        }
		else
		{
			labTime.text = "[FF0000]" + Func.GetFormatTime(currItemInfo.totalTime) + "[-]";
		}

		//Gold
		if(PlayerData.playerInfo.energy.gold < totalGold)
			labGold.text = "[FF0000]" + Func.GetFormatNum(totalGold) + "[-]/" +
				Func.GetFormatNum(PlayerData.playerInfo.energy.gold);
		else
			labGold.text = Func.GetFormatNum(totalGold) + "/" + Func.GetFormatNum(PlayerData.playerInfo.energy.gold);

		//Badge
		if(PlayerData.playerInfo.energy.needBadge < totalBadge)
			labMedal.text = "[FF0000]" + Func.GetFormatNum(totalBadge) + "[-]/" +
				Func.GetFormatNum(PlayerData.playerInfo.energy.needBadge);
		else		
			labMedal.text = Func.GetFormatNum(totalBadge) + "/" + Func.GetFormatNum(PlayerData.playerInfo.energy.needBadge);
    }

    /// <summary>
    /// Minus stops at 1 and plus stops at maxCanMakeNum, so the buttons never leave the range the
    /// bar represents.
    /// </summary>
    void SetItemNum(GameObject go)
    {
        switch(go.name)
        {
        case "ButtonMinus":
            if(1 < currGoodsNum)
                SetScrollBarValue(currGoodsNum - 1);
            break;
        case "ButtonPlus":
            if(maxCanMakeNum > currGoodsNum)
                SetScrollBarValue(currGoodsNum + 1);
            break;
        }
    }

    /// <summary>
    /// The queue counts as full when its length equals 1 plus the VIP wait allowance; for example,
    /// an allowance of 2 blocks at 3 entries. A full queue shows an alert whose confirm runs Pay,
    /// and no request is sent.
    /// </summary>
    void OnBtnMake(GameObject go)
    {
        if(1 + VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel) == PlayerData.playerInfo.itemInProduc.itemsInProduction.Count)
        {
			Alert.ShowAlert(LangConfig.GetString("L0023"), Pay, null);
            return;
        }

        ItemBuildReq req = new ItemBuildReq();
        Debug.Log("OnBtnMake->currGoodsID:" + currGoodsID);
        req.ID = currGoodsID;
        req.count = currGoodsNum;
        NetService.SendPacket(PacketID.PACKET_ITEM_BUILD_REQ, req);
        // The listener removes itself when the reply arrives in ItemMakeReq.
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUILD_REP, ItemMakeReq);
    }

	void Pay()
	{
		// The flag is set before the scene change so VipPanel can read it on load.
		VipPanel.isPay = true;
		SceneManager.LoadToScene(SceneManager.Scenes.Vip);
	}

    void ItemMakeReq(byte[] bytes)
    {
        // Unsubscribing first means each reply consumes exactly one subscription made by
        // OnBtnMake.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUILD_REP, ItemMakeReq);
        ItemBuildRep rep = NetService.ProtoDeserialize<ItemBuildRep>(bytes);
        if(rep.isSuccess)
        {
            Debug.Log("@dev===>ItemMakeReq!!" + rep.itemInfo.uID);
            // Adds the entry to the production queue and starts the countdown timer if none is
            // running.
            ItemTimeManager.UpdateItemInProduction(rep.itemInfo, rep.producID);
            togQueue.value = true;
        }
        
    }

    void BuildComplete(int nowID)
    {
		//if null == btnMake, because will call BuildComplete when scene change
		if(null == btnMake)
		{
			return;
		}

        // Recomputes the selection, cap and costs after each completion callback.
        SetCurrItemMakeNeed();
    }

    void OnDestroy()
    {
        BuildManager.completeEventer.delCallback(BuildComplete);
		currItemInfo = null;
    }
}
