/*
 * Builds the make-tech page: a carousel of every tech in TechConfig.ids, details for the selected
 * tech (name, level, time, energy cost and state), and a button that starts the operation. Start
 * builds the items and hands them to a MovingControl. After each drag, and when a build completes,
 * ShowCurrTechInfo refreshes the center item's details and unlocks techs the tech center level now
 * allows. The button sends a request, and a successful reply updates TechTimeManager and switches
 * to the queue tab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pb;

public class TechMakePage : MonoBehaviour
{
    private Transform thisTF;
    [HideInInspector]
    public UIToggle techQueueTog;
    /// <summary>
    /// 制造科技-名称
    /// </summary>
    private UILabel namelv;
    /// <summary>
    /// 制造科技-描述
    /// </summary>
    private UILabel msg;
    /// <summary>
    /// 制造科技-所需时间
    /// </summary>
    private UILabel time;
    /// <summary>
    /// 制造科技-所需资源
    /// </summary>
    private ResShower resShower;

    /// <summary>
    /// 制造科技-科技列表-模板
    /// </summary>
    private GameObject techTemp;
    
    private MovingControl mc;
    //当前科技ID
    private int currTechID;
    //当前科技研究所等级
    private int currTechCenterLv;

    private GameObject btnTechUp;

    private GameObject lockIcon;

    private BuildInfo currTechInfo;

    /// <summary>
    /// Techs still above the tech center level, keyed by ID, with the icon sprite that carries the
    /// lock.
    /// </summary>
    private Dictionary<int, UISprite> lockTech = new Dictionary<int, UISprite>();
    
    void Awake()
    {        
        thisTF = transform;

        resShower = new ResShower(thisTF);

        namelv = thisTF.Find("namelv").GetComponent<UILabel>();
        msg = thisTF.Find("msg").GetComponent<UILabel>();
        time = thisTF.Find("LabelTime").GetComponent<UILabel>();

        // The "Items" child must already hold a UIPanel and a UIGrid for MovingControl's Awake.
        mc = thisTF.Find("Items").gameObject.AddComponent<MovingControl>();
        techTemp = thisTF.Find("Items/grid/temp").gameObject;

        lockIcon = thisTF.Find("lockIcon").gameObject;
        btnTechUp = thisTF.Find("ButtonOK").gameObject;
        UIEventListener.Get(btnTechUp).onClick = OnTechUp;
    }

    void Start()
    {
        InitTechUpPage();
        ShowCurrTechInfo();
        // Subscribed after the first refresh, so the initial display comes from the explicit call
        // above; the build callback is removed again in OnDestroy.
        mc.onDragFinished += ShowCurrTechInfo;
        BuildManager.completeEventer.addCallback(BuildComplete);
    }
    //初始化
    void InitTechUpPage()
    {
        currTechCenterLv = TechConfig.GetCurrTechCenterLv();

        int itemCount = TechConfig.ids.Count;
        Transform parentTF = techTemp.transform.parent;
        GameObject parentGO = parentTF.gameObject;

        UISprite tmpSprite;
        int tmpID=0;
        // Items are created in TechConfig.ids order, so carousel index i is tech ids[i];
        // ShowCurrTechInfo relies on this.
        for (int i = 0; i < itemCount; i++)
        {
            tmpID = TechConfig.ids[i];
            GameObject go = NGUITools.AddChild(parentGO, techTemp);            
            // For example, ID 5 gives the name "105".
            go.name = (100+tmpID).ToString();
            tmpSprite = go.transform.Find("icon").GetComponent<UISprite>();
            UIManager.LoadPicture(tmpSprite, TechConfig.GetIconByID(tmpID), true);
            if (TechConfig.GetNeedLvByID(tmpID) > currTechCenterLv)
            {
                UIManager.SetPictureColorToGray(tmpSprite);
                // The lock clone becomes the icon's first child, which UnLockTech later destroys
                // through GetChild(0).
                NGUITools.AddChild(tmpSprite.gameObject, lockIcon).transform.SetAsFirstSibling();
                lockTech[tmpID] = tmpSprite;
            }

            go.AddComponent<MovCtrlContents>().movingControl = mc;            
            go.SetActive(true);
        }

        lockIcon.SetActive(false);
        // The template and lock are deactivated after cloning, so StartSet, which takes only
        // active children, does not count them.
        techTemp.SetActive(false);

        parentGO.GetComponent<UIGrid>().repositionNow = true;        
        mc.StartSet();
    }
    //显示当前科技信息
    public void ShowCurrTechInfo()
    {
        // Unlocks first, so the level check below uses the current tech center level.
        UnLockTech();

        int currTechIndex = mc.centerIndex;
        Debug.Log("centerindex: "+currTechIndex);
        currTechID = TechConfig.ids[currTechIndex];

        currTechInfo = TechTimeManager.GetTechInfo(currTechID);

        namelv.text = TechConfig.GetNameByID(currTechID) + "LV:" + currTechInfo.level;
        time.text = Func.GetFormatTime(currTechInfo.totalUpgradeTime); //升级时间
        Debug.Log("currTechInfo-> id" + currTechInfo.ID + " updateLeftTime: " + currTechInfo.totalUpgradeTime);
        resShower.Show(currTechInfo.energy);

        msg.text = LangConfig.GetString("L0069")+" "+TechConfig.GetDialogByID(currTechID);

        //科技是否已经达到制造中心等级了   && //科技需求值是否达到最大需求值
        int needLv = TechConfig.GetNeedLvByID(currTechID);
        int canMakeNum = Func.GetCurrMaxCanMakeNum(currTechInfo.energy);

        CancelInvoke("OnTimer");
        // Checks run in order, and the first match grays the button: an operation in progress, a
        // tech center level too low, fewer than one makeable from the energy, then a reputation
        // level equal to the tech level; otherwise the button is normal.
        if (currTechInfo.isOperate)  //科技正在执行操作（制造/升级）
        {
            if (!IsInvoking("OnTimer"))
            {
                // While an operation runs, OnTimer updates the time every second, starting now.
                InvokeRepeating("OnTimer", 0, 1);
            }
            msg.text += "  [FF0000]" + LangConfig.GetString("L0070") + "[-]";//对补助队列中正在研发或升级的科技点击无响应
            UIManager.SetButtonColorToGray(btnTechUp);
        }
        else if (needLv > currTechCenterLv)
        {
            msg.text += "  [FF0000]" + LangConfig.GetString("L0053", BuildConfig.GetNameByID(TechConfig.techCenterID), needLv) + "[-]";//TECH CENTER LV.   需要达到
            UIManager.SetButtonColorToGray(btnTechUp);
        }
        else if (1 > canMakeNum)
        {
            msg.text += "  [FF0000]" + LangConfig.GetString("L0071") + "[-]";//ENERGY No Enough
            UIManager.SetButtonColorToGray(btnTechUp);
        }
        else if (PlayerData.playerInfo.reputationLevel == currTechInfo.level)
        {
            msg.text += "  [FF0000]" + LangConfig.GetString("L0072") + "[-]";//声望基础不足（填充数据为空无法显示制造/升级界面）
            UIManager.SetButtonColorToGray(btnTechUp);
        }
        else
        {
            UIManager.ResetButtonColorToNormal(btnTechUp);
        }
    }

    void OnTimer()
    {
        time.text = Func.GetFormatTime(currTechInfo.updateLeftTime);
        // Re-runs ShowCurrTechInfo, which cancels this timer and starts it again only if an
        // operation is still running.
        if (1 > currTechInfo.updateLeftTime)
        {
            ShowCurrTechInfo();
        }
    }

    void UnLockTech()
    {        
        currTechCenterLv = TechConfig.GetCurrTechCenterLv();
        if (0 == lockTech.Count)
        {
            Debug.Log("lockTech.Count: " + lockTech.Count);
            return;
        }
        // Unlocked IDs are collected and removed after the loop, since removing from a Dictionary
        // while enumerating it throws.
        List<int> techID = new List<int>();
        
        foreach (KeyValuePair<int, UISprite> item in lockTech)
        {
            if (TechConfig.GetNeedLvByID(item.Key) > currTechCenterLv)
            {
                continue;
            }
            UIManager.ResetPictureColorToNormal(item.Value);
            Destroy(item.Value.transform.GetChild(0).gameObject);
            techID.Add(item.Key);
        } 
        int techCount = techID.Count;
        for (int i = 0; i < techCount; i++)
        {
            UnlockPlayerTech(techID[i]);
            lockTech.Remove(techID[i]);
        }
    }

    void UnlockPlayerTech(int id)
    {
        int techInProductCount = PlayerData.playerInfo.techInProduc.technologyInfos.Count;
        for (int i = 0; i < techInProductCount; i++)
        {
            // Only the first entry with this ID is marked.
            if (id == PlayerData.playerInfo.techInProduc.technologyInfos[i].ID)
            {
                PlayerData.playerInfo.techInProduc.technologyInfos[i].isUnlock = true;
                break;
            }
        }
    }

    void OnTechUp(GameObject go)
    {
        // The queue is full when it holds one more than the VIP level's wait count, e.g. 3 techs
        // when that count is 2; the alert offers to open the VIP page.
        if (1 + VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel) == TechTimeManager.operateTechIds.Count)
        {
            Alert.ShowAlert(LangConfig.GetString("L0023"), Pay, null);
            return;
        }

        BuildOperateReq req = new BuildOperateReq();
        req.uID = currTechInfo.uID;
        req.ID = currTechInfo.ID;

        NetService.SendPacket(PacketID.PACKET_TECHNOLOGY_BUILD_OP_REQ, req);
        // OnTechUpRep removes this listener, so each request handles one reply.
        Messenger.AddListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_OP_REP, OnTechUpRep);
    }

    void Pay()
    {
        VipPanel.isPay = true;
        SceneManager.LoadToScene(SceneManager.Scenes.Vip);
    }

    void OnTechUpRep(byte[] bytes)
    {        
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_TECHNOLOGY_BUILD_OP_REP, OnTechUpRep);

        BuildOperateRep rep = NetService.ProtoDeserialize<BuildOperateRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("OnTechUpRep->lv:" + rep.buildInfo.level + " time:" + rep.buildInfo.updateLeftTime);
            TechTimeManager.UpdatePlayerTechInfos(rep.buildInfo,rep.producID);
            techQueueTog.value = true;            
        }        
    }

    void BuildComplete(int nowID)
    {
        // A destroyed Unity object compares equal to null, so a completion arriving after this
        // page is gone does nothing.
        if (null == btnTechUp)
        {
            return;
        }

        ShowCurrTechInfo();
    }

    void OnDestroy()
    {
        BuildManager.completeEventer.delCallback(BuildComplete);
        resShower.Destroy();
        resShower = null;

        currTechInfo = null;
    }
}
