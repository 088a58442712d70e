/*
 * Draws the resource status page, with one row per configured energy type and the diamond count
 * and protected storage above them. Each row shows output per hour, the stored amount against
 * capacity, and whether a boosting buff is active. Rows are built once in Start from a hidden
 * template and are refreshed whenever player data or base buffs change, through events subscribed
 * in Start and removed in OnDestroy. Each row's add button toggles a production-boost panel that
 * lists the items for that energy type, each offering Use or Buy. Use and buy requests go out over
 * the network, and each registers a reply listener that removes itself when the reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResStatePage : MonoBehaviour
{

    /// <summary>
    /// Holds references to one energy row's widgets, cached so that updates need no hierarchy
    /// lookups.
    /// </summary>
    struct EnergyState {
		public UISprite state;
		public UILabel output;
		public UISlider progressBar;
		public UILabel capacity;
    }

    Transform thisTF;
    UILabel resProtection;//保护存储

    /// <summary>
    /// Keyed by energy ID and filled in InitResPageInfo.
    /// </summary>
    Dictionary<int,EnergyState> energyStates = new Dictionary<int, EnergyState>();

    UILabel labDiamondNum;//钻石数量
    
    GameObject energyTemp;
    GameObject energyGrid;

    GameObject increasePanel;//增产面板
    int currEnergyID;

    GameObject itemTemp;
    GameObject itemGrid;
    /// <summary>
    /// Energy ID whose items the boost panel currently holds; opening the panel again for the same
    /// ID reuses the rows already built.
    /// </summary>
    int lastEnergyID;
    int currItemID;
    /// <summary>
    /// Count labels of the built item rows, keyed by item ID, so that a use reply can redraw the
    /// matching row.
    /// </summary>
    Dictionary<int,UILabel> itemsNum = new Dictionary<int,UILabel>();

    // Use this for initialization
    void Awake () {
        thisTF = transform;
        increasePanel = thisTF.Find("IncreaseProduction").gameObject;
        increasePanel.SetActive(false);
        resProtection = thisTF.Find("resProtection").GetComponent<UILabel>();
        labDiamondNum = thisTF.Find("Container/Grid/diamond/output").GetComponent<UILabel>();
        UIEventListener.Get(thisTF.Find("Container/Grid/diamond/BtnBuy").gameObject).onClick = OnBtnBuyDiamond;

        energyTemp = thisTF.Find("Container/Grid/energy").gameObject;
        // This row is only a template: it stays hidden and is cloned once per energy type.
        energyTemp.SetActive(false);
        energyGrid = thisTF.Find("Container/Grid").gameObject;
    }
    void Start()
    {
        InitResPageInfo();
        // The events are subscribed after the first build, so every refresh finds the rows already
        // in energyStates.
        GameManager.onPlayerDataChanged += UpdateResPage;
        BaseStateManager.updateBaseBuff += UpdateBuffState;
    }

    void InitResPageInfo()
    {
        GameObject goTemp = null;
        Transform tfTemp = null;
        int energyCount = EnergyConfig.idList.Count;
        int energyID = 0;

        for (int i = 0; i < energyCount; i++) 
        {
            energyID = EnergyConfig.idList[i];
            goTemp = NGUITools.AddChild(energyGrid, energyTemp);
            tfTemp = goTemp.transform;
            // The row name is the energy ID, which OnBtnResAdd parses back from the add button's
            // parent.
            tfTemp.name = energyID.ToString();
            tfTemp.Find("name").GetComponent<UILabel>().text = EnergyConfig.GetNameByID(energyID);
            UIManager.LoadPicture(tfTemp.Find("icon").GetComponent<UISprite>(), EnergyConfig.GetIconByID(energyID), true);
            energyStates.Add(energyID, new EnergyState{
                state =  tfTemp.Find("state").GetComponent<UISprite>(),
                output = tfTemp.Find("output").GetComponent<UILabel>(),
                capacity = tfTemp.Find("capacity").GetComponent<UILabel>(),
                progressBar = tfTemp.Find("Progress Bar").GetComponent<UISlider>()
            });
            UIEventListener.Get(tfTemp.Find("BtnAdd").gameObject).onClick = OnBtnResAdd;
            goTemp.SetActive(true);
        }
        UpdateResPage();
        energyGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    void UpdateBuffState(int id)
    {
        UpdateResPage();
    }

    void UpdateResPage()
    {
        resProtection.text = LangConfig.GetString("L0054",Func.GetFormatNum(PlayerData.playerInfo.protectProduc));
        labDiamondNum.text = LangConfig.GetString("L0055")+Func.GetFormatNum(PlayerData.playerInfo.diamond);
        int productionCount = PlayerData.playerInfo.productions.Count;

        pb.Production tempProduc = null;
        int energyID = 0;
        long currerntValue = 0; 
        for (int i = 0; i < productionCount; i++) 
        {
            tempProduc = PlayerData.playerInfo.productions[i];
            // Production types map to fixed energy IDs: gold 1, crystal 2, uranium 3 and silicate
            // 4. Each mapped ID must exist in energyStates, or the lookups below throw.
            switch (tempProduc.type)
			{
				case pb.ResourceType.GOLD:
                energyID = 1;
                currerntValue = PlayerData.playerInfo.energy.gold;
					break;
				case pb.ResourceType.CRYSTAL:
                energyID = 2;
                currerntValue = PlayerData.playerInfo.energy.crystal;
					break;
				case pb.ResourceType.SILICATE:
                energyID = 4;
                currerntValue = PlayerData.playerInfo.energy.silicate;
					break;
				case pb.ResourceType.URANIUM:
                energyID = 3;
                currerntValue = PlayerData.playerInfo.energy.uranium;
					break;
			}
            // The state icon is visible only while a buff exists for the first item ID configured
            // for that energy type.
            if (BaseStateManager.GetBuffInfoByID(EnergyConfig.GetPropIDByID(energyID)[0]) == null)
            {
               energyStates[energyID].state.alpha = 0;
            }
            else
            {
                energyStates[energyID].state.alpha = 1;
            }
            energyStates[energyID].output.text = LangConfig.GetString("L0056",Func.GetFormatNum(tempProduc.producHour));
            energyStates[energyID].capacity.text = Func.GetFormatNum(currerntValue)+"/"+ Func.GetFormatNum(tempProduc.capacityLimit);
            // Converting to float gives a fractional fill ratio; for example, 500 stored against a
            // 2000 limit gives 0.25.
            energyStates[energyID].progressBar.value =System.Convert.ToSingle( currerntValue)  / tempProduc.capacityLimit;
        }
    }

    void OnBtnResAdd(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        currEnergyID = int.Parse(go.transform.parent.name);
        InitIncreasePanelInfo();
    }
    void InitIncreasePanelComponent(Transform tf)
    {
        UIEventListener.Get(tf.Find("ButtonClose").gameObject).onClick = OnHideIncreasePanel;
        itemTemp = tf.Find("Container/Grid/Item").gameObject;
        itemTemp.SetActive(false);
        itemGrid = tf.Find("Container/Grid").gameObject;
    }
    void InitIncreasePanelInfo()
    {
        // This method also works as a toggle: while the panel is showing, both its close button
        // and any add button simply hide it.
        if (increasePanel.activeInHierarchy)
        {
            increasePanel.SetActive(false);
            return;
        }
        // The panel's widgets are looked up only on the first open.
        if (null == itemTemp)
        {
            InitIncreasePanelComponent(increasePanel.transform);
        }
        //重复点击同一个 则不会执行Init
        if (currEnergyID == lastEnergyID)
        {
        }
        else
        {
            lastEnergyID = currEnergyID;
            //清除之前的状态栏数据
            itemsNum.Clear();
            //先从 _Grid下面的孩子里面删除除了_Item剩下的模板
            Transform gridTF = itemGrid.transform;
            int gridChildCount = gridTF.childCount;
            GameObject goDestroytemp = null;
            // Destroy takes effect at the end of the frame, so the child count and indices stay
            // valid throughout this loop.
            for (int j = 0; j < gridChildCount; j++)
            {
                goDestroytemp = gridTF.GetChild(j).gameObject;
                //只有和模板不一样的物件否则会把模板删除的
                if (itemTemp != goDestroytemp)
                {
                    //销毁该物件
                    Destroy(goDestroytemp);
                }
            }
            List<int> itemList = EnergyConfig.GetPropIDByID(currEnergyID);
            int itemCount = itemList.Count;
            if (0<itemCount)
            {
                GameObject goTemp = null;
                Transform tfTemp = null;
                GameObject goUse = null;
                GameObject goBuy = null;
                UILabel labNumtemp = null;
                int itemId = 0;
                
                    for (int i = 0; i < itemCount; i++)
                    {
                        itemId = itemList[i];
                        goTemp = NGUITools.AddChild(itemGrid, itemTemp);
                        tfTemp = goTemp.transform;
                        // The row name is the item ID, which OnItemClick reads back from the
                        // clicked button's parent.
                        tfTemp.name = itemId.ToString();
                        goUse = tfTemp.Find("BtnUse").gameObject;
                        goBuy = tfTemp.Find("BtnBuy").gameObject;
                        UIEventListener.Get(goUse).onClick = OnItemClick;
                        UIEventListener.Get(goBuy).onClick = OnItemClick;
                        tfTemp.Find("name").GetComponent<UILabel>().text = ItemConfig.GetNameByID(itemId);
                        UIManager.LoadPicture(tfTemp.Find("icon").GetComponent<UISprite>(), ItemConfig.GetPicByID(itemId), true);
                        tfTemp.Find("dialog").GetComponent<UILabel>().text = ItemConfig.GetDialogByID(itemId);
                        labNumtemp = tfTemp.Find("num").GetComponent<UILabel>();
                        itemsNum.Add(itemId, labNumtemp);
                        ShowItemNum(labNumtemp, itemId);
                        goTemp.SetActive(true);
                    }
                itemGrid.GetComponent<UIGrid>().repositionNow = true;
            }
        }
        increasePanel.SetActive(true);
    }
    /// <summary>
    /// The bag count of an item row, with Use when the bag holds some and Buy when it holds none.
    /// </summary>
    void ShowItemNum(UILabel labNum, int itemId)
    {
        pb.ItemInfo info = ItemTimeManager.GetBagItemInfoByID(itemId);
        bool hasItem = null != info && 0 < info.count;
        labNum.text = hasItem ? "x" + info.count.ToString() : "x0";
        labNum.transform.parent.Find("BtnBuy").gameObject.SetActive(!hasItem);
        labNum.transform.parent.Find("BtnUse").gameObject.SetActive(hasItem);
    }
    void OnItemClick(GameObject go)
    {
        UISoundPlayer.PlayUiClickSound();
        currItemID = int.Parse(go.transform.parent.name);
        // The clicked button's own name selects the action, so the template's BtnUse and BtnBuy
        // names must stay exactly as they are.
        switch (go.name)
        {
            case "BtnUse":
            pb.ItemBuildReq r = new pb.ItemBuildReq();
            r.ID = currItemID;
			NetService.SendPacket(PacketID.PACKET_ITEM_USE_REQ, r);
			// The listener is added per request and removed in ItemUseReq once the reply arrives.
			Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_USE_REP, ItemUseReq);
                break;
            case "BtnBuy":
            pb.ItemInfo resInfo = ItemTimeManager.GetBuyItemInfoByID(currItemID);
            // An item with no buy info shows the L0009 notice and sends nothing.
            if (null == resInfo)
            {
                AutoAlert.Show(LangConfig.GetString("L0009"));
                return;
            }
            int price = resInfo.price;
            string itemName = ItemConfig.GetNameByID(currItemID);
            // ShopReq runs only if the dialog is confirmed; the price and item name fill in the
            // L0019 text.
            Alert.ShowAlert(LangConfig.GetString("L0019", price, itemName), ShopReq, null);
                break;
        }
    }

    void ShopReq()
    {
        pb.ItemBuildReq r = new pb.ItemBuildReq();
        r.ID = currItemID;
        NetService.SendPacket(PacketID.PACKET_ITEM_BUY_USE_REQ, r);
        Messenger.AddListener<byte[]>(PacketID.PACKET_ITEM_BUY_USE_REP, ItemBuyReq);
    }
    
    /// <summary>
    /// Removes its own listener first; on success it refreshes the player's buffs from the reply
    /// and shows the L0057 notice.
    /// </summary>
    void ItemBuyReq(byte[] bytes)
    {
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_BUY_USE_REP, ItemBuyReq);
        pb.ItemBuildRep rep = NetService.ProtoDeserialize<pb.ItemBuildRep>(bytes);
        if (rep.isSuccess)
        {
            BaseStateManager.RefreshPlayerBuffList(rep.buffInfo);

            AutoAlert.Show(LangConfig.GetString("L0057"));
        }
    }
    void ItemUseReq(byte[] bytes)
    {

		// Removing the listener first keeps this handler to one call per use request.
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_ITEM_USE_REP, ItemUseReq);
        pb.ItemBuildRep rep = NetService.ProtoDeserialize<pb.ItemBuildRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@dev===>ItemUseReq!!");
            // The bag count and Use/Buy buttons of the used item are redrawn in the panel here.
            ItemTimeManager.UpdateItemIsHave(rep.itemInfo);
            UILabel labNum = null;
            // The row exists only while the panel is built for the energy type that holds this
            // item; currItemID is whichever item was clicked last.
            if (itemsNum.TryGetValue(currItemID, out labNum))
            {
                ShowItemNum(labNum, currItemID);
            }
            BaseStateManager.RefreshPlayerBuffList(rep.buffInfo);
            AutoAlert.Show(LangConfig.GetString("L0037"));
        }
    }
    void OnHideIncreasePanel(GameObject go)
    {
        // The panel is always visible when its close button is clicked, so this call takes the
        // hide branch.
        InitIncreasePanelInfo();
    }

    void OnBtnBuyDiamond(GameObject go)
    {
        VipPanel.isPay = true;
		SceneManager.LoadToScene(SceneManager.Scenes.Vip);
    }

    void OnDestroy()
    {
        // Unsubscribing keeps these events from calling into this page after it is destroyed.
        GameManager.onPlayerDataChanged -= UpdateResPage;
        BaseStateManager.updateBaseBuff -= UpdateBuffState;
    }
}
