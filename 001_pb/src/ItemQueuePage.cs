/*
 * Shows the item production queue one entry at a time, with its neighbours previewed left and
 * right, plus a countdown, a progress bar, and buttons to step, speed up or cancel.
 * InitItemMakeQueue redraws everything from itemsInProduction at currIndex. It is rerun by
 * ItemTimeManager.onTimeOver, by the arrow buttons, and after successful speed-up or cancel
 * replies. A once-per-second OnTimer reads the countdown from ItemTimeManager.info, so only the
 * entry being timed shows a running clock. Speed-up and cancel both send ItemTimeManager.info.uID
 * and wait for their own reply packet.
 */
using UnityEngine;
using pb;

public class ItemQueuePage : MonoBehaviour
{
    Transform thistf;

    /// <summary>
    /// Position in itemsInProduction of the entry shown in the centre; it falls back to 0 when the
    /// list shrinks below it.
    /// </summary>
    int currIndex = 0;

    UISprite currItemIcon;
    UILabel currItemName;
    UILabel currItemNum;
    UILabel currItemDetails;
    UILabel currTime;

    GameObject btnL;
    GameObject btnR;
    GameObject btnQ;
    GameObject btnC;
    GameObject spriteC;
    GameObject spriteL;
    GameObject spriteR;

    UISprite c_shipIcon;
    UILabel c_shipnum;
    UISprite l_shipIcon;
    UILabel l_shipnum;
    UISprite r_shipIcon;
    UILabel r_shipnum;

    GameObject itemInfoPanel;

    UISlider progressBar;

    ItemInfo currItemInfo;

    void Awake()
    {
        thistf = transform;
        btnL = thistf.Find("ButtonL").gameObject;
        btnR = thistf.Find("ButtonR").gameObject;
        btnQ = thistf.Find("ButtonQuick").gameObject;
        btnC = thistf.Find("ButtonCancel").gameObject;

        Transform tfItem = thistf.Find("Item");
        itemInfoPanel = tfItem.gameObject;
        currItemIcon = tfItem.Find("icon").GetComponent<UISprite>();
        currItemName = tfItem.Find("name").GetComponent<UILabel>();
        currItemNum = tfItem.Find("num").GetComponent<UILabel>();
        currItemDetails = tfItem.Find("dialog").GetComponent<UILabel>();
        currTime = tfItem.Find("time").GetComponent<UILabel>();

        spriteC = tfItem.Find("SpriteC").gameObject;
        spriteL = tfItem.Find("SpriteL").gameObject;
        spriteR = tfItem.Find("SpriteR").gameObject;
        c_shipIcon = spriteC.GetComponent<UISprite>();
        c_shipnum = spriteC.transform.Find("Label").GetComponent<UILabel>();
        l_shipIcon = spriteL.GetComponent<UISprite>();
        l_shipnum = spriteL.transform.Find("Label").GetComponent<UILabel>();
        r_shipIcon = spriteR.GetComponent<UISprite>();
        r_shipnum = spriteR.transform.Find("Label").GetComponent<UILabel>();
        progressBar = tfItem.Find("Progress Bar").GetComponent<UISlider>();

        UIEventListener.Get(btnL).onClick = OnBtnClick;
        UIEventListener.Get(btnR).onClick = OnBtnClick;
        UIEventListener.Get(btnQ).onClick = OnBtnClick;
        UIEventListener.Get(btnC).onClick = OnBtnClick;

        // Redraws the queue whenever a build finishes; removed in OnDestroy.
        ItemTimeManager.onTimeOver += InitItemMakeQueue;
    }

    void Start()
    {
        InitItemMakeQueue();
    }

    /// <summary>
    /// Hides the arrows and side sprites first, then re-enables each side only if a neighbour
    /// exists. For example, with 3 entries, index 1 shows both sides and index 2 shows only the
    /// left side. An empty queue clears the panel instead.
    /// </summary>
    public void InitItemMakeQueue()
    {
        int sum = PlayerData.playerInfo.itemInProduc.itemsInProduction.Count;
        if(0 < sum)
        {
            btnQ.SetActive(true);
            btnC.SetActive(true);
            btnL.SetActive(false);
            btnR.SetActive(false);
            spriteL.SetActive(false);
            spriteR.SetActive(false);
            spriteC.SetActive(true);
            itemInfoPanel.SetActive(true);

            // Keeps the index valid after entries are removed.
            if(currIndex > sum - 1)
                currIndex = 0;

            currItemInfo = PlayerData.playerInfo.itemInProduc.itemsInProduction[currIndex];
            UIManager.LoadPicture(c_shipIcon, ItemConfig.GetPicByID(currItemInfo.ID), false);
            c_shipnum.text = "×" + currItemInfo.count.ToString();
            UIManager.LoadPicture(currItemIcon, ItemConfig.GetPicByID(currItemInfo.ID), true);
            currItemName.text = ItemConfig.GetNameByID(currItemInfo.ID);
            currItemNum.text = "×" + currItemInfo.count.ToString();
            currItemDetails.text = ItemConfig.GetDialogByID(currItemInfo.ID);

            if(0 < currIndex)
            {
                UIManager.LoadPicture(l_shipIcon, ItemConfig.GetPicByID(PlayerData.playerInfo.itemInProduc.itemsInProduction[currIndex - 1].ID), false);
                l_shipnum.text = "×" + PlayerData.playerInfo.itemInProduc.itemsInProduction[currIndex - 1].count.ToString();
                spriteL.SetActive(true);
                btnL.SetActive(true);
            }
            if(sum - 1 > currIndex)
            {
                UIManager.LoadPicture(r_shipIcon, ItemConfig.GetPicByID(PlayerData.playerInfo.itemInProduc.itemsInProduction[currIndex + 1].ID), false);
                r_shipnum.text = "×" + PlayerData.playerInfo.itemInProduc.itemsInProduction[currIndex + 1].count.ToString();
                spriteR.SetActive(true);
                btnR.SetActive(true);
            }

			// The IsInvoking check keeps a single repeating timer; a delay of 0 makes the first
			// tick run at once, then once per second.
			if(!IsInvoking("OnTimer"))
            	InvokeRepeating("OnTimer", 0, 1);
        }
        else
        {
            Debug.Log("@dev===>ItemMakeQueue is empty!");
            ClearPanleData();
        }
    }

    void OnTimer()
    {
        // info is null between entries, until ItemTimeManager finds the next one.
        if(null == ItemTimeManager.info)
            return;

        if(ItemTimeManager.info.uID == currItemInfo.uID && 0 < ItemTimeManager.info.leftTime)
        {
			currTime.text = Func.GetFormatTime(ItemTimeManager.info.leftTime);
			// Progress is the elapsed share of the total; for example, a total of 60 with 15 left
			// gives 45/60 = 0.75.
			progressBar.value = System.Convert.ToSingle(ItemTimeManager.info.totalTime - ItemTimeManager.info.leftTime) / ItemTimeManager.info.totalTime; 
        }
        else
        {
            // Stops ticking when the shown entry is not the one being timed or has reached zero;
            // only a later InitItemMakeQueue restarts the timer.
            CancelInvoke("OnTimer");
			currTime.text = LangConfig.GetString("L0077");
            progressBar.value = 0.0f;
        }
    }


    void OnBtnClick(GameObject go)
    {
        string goName = go.name;
        int sum = 0;

        switch(goName)
        {
        case "ButtonL":
            sum = PlayerData.playerInfo.itemInProduc.itemsInProduction.Count;
            // Steps left only while the index is in range; otherwise it resets to the first entry.
            if(0 < currIndex && currIndex < sum)
                currIndex--;
            else
                currIndex = 0;
                
            InitItemMakeQueue();
            break;

        case "ButtonR":
            sum = PlayerData.playerInfo.itemInProduc.itemsInProduction.Count;
            // Stops at the last entry.
            if(currIndex < sum - 1)
                currIndex ++;
            InitItemMakeQueue();
            break;

        case "ButtonQuick":
            //show message;Confirm need how many diamond to spend
            string msg = LangConfig.GetString("L0004", BuildApi.GetNeedDiamondBySpeed(ItemTimeManager.info.leftTime));
            // speedUp runs only if the player confirms the alert.
            Alert.ShowAlert(msg, speedUp, null);

            break;

        case "ButtonCancel":
            // Cancel sends at once with no confirmation, reusing the finish request type with the
            // timed entry's uID.
            ItemBuildFinishReq req = new ItemBuildFinishReq();
            req.uID = ItemTimeManager.info.uID;
            NetService.SendPacket(PacketID.PACKET_ITEM_BUILD_CANCEL_REQ, req);
            Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUILD_CANCEL_REP, OnStopRep);

            break;
        }
    }

    void speedUp()
    {
        ItemBuildFinishReq req = new ItemBuildFinishReq();
        req.uID = ItemTimeManager.info.uID;
        Debug.Log("speedUp:" + ItemTimeManager.info.uID);
        NetService.SendPacket(PacketID.PACKET_ITEM_BUILD_SPEED_UP_REQ, req);
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUILD_SPEED_UP_REP, OnSpeedUpRep);
    }

    void OnSpeedUpRep(byte[] bytes)
    {
        // Self-removal keeps one listener per sent request.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUILD_SPEED_UP_REP, OnSpeedUpRep);
        ItemBuildFinishRep rep = NetService.ProtoDeserialize<ItemBuildFinishRep>(bytes);
        if(rep.isSuccess)
        {
            Debug.Log("@dev===>OnSpeedUpRep!!");
            // Removes the entry, updates producID and the backpack, and restarts the shared
            // countdown before the redraw.
            ItemTimeManager.RemoveItemInProduction(rep.itemInfo, rep.producID);
            InitItemMakeQueue();
        }
    }

    void OnStopRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUILD_CANCEL_REP, OnStopRep);
        ItemBuildFinishRep rep = NetService.ProtoDeserialize<ItemBuildFinishRep>(bytes);
        if(rep.isSuccess)
        {
            Debug.Log("@dev===>OnStopRep!!");
            ItemTimeManager.RemoveItemInProduction(rep.itemInfo, rep.producID);
            InitItemMakeQueue();
        }
    }

    /// <summary>
    /// Stops the timer and hides every control when the queue is empty.
    /// </summary>
    void ClearPanleData()
    {
        CancelInvoke("OnTimer");
        currItemInfo = null;
        btnL.SetActive(false);
        btnR.SetActive(false);
        btnQ.SetActive(false);
        btnC.SetActive(false);
        itemInfoPanel.SetActive(false);
    }

    void OnDestroy()
    {
        ItemTimeManager.onTimeOver -= InitItemMakeQueue;
    }
}
