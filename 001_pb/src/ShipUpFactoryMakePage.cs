/*
 * Runs the build page of the ship upgrade workshop, where owned ships are converted into their
 * upgraded form. A carousel with one entry per ShipUpdateConfig ID is driven by a MovingControl.
 * Whenever a drag finishes or a building completes, InitMakePage reads the centered upgrade, caps
 * the count the player may pick and redraws stats, cost and the build button state. The scroll bar
 * and the minus and plus buttons keep currShipMakeNum and the bar position in step, with
 * isNumClick stopping a bar change made in code from recomputing the count. Confirming sends an
 * upgrade request; a successful reply records the upgrade, lowers the owned count of the source
 * ship and switches to the queue tab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//舰船升级单个建造界面
public class ShipUpFactoryMakePage : MonoBehaviour

{



    private Transform thisTF;



    private int shipUpID;           //当前舰船升级ID
    private int currShipMakeNum;    //当前要造的战舰数量
    private int maxCanMakeNum;      //当前可造的最大战舰数量
    /// <summary>
    /// Number of source ships owned, read from ShipUpTimeManager. It caps maxCanMakeNum and is the
    /// denominator shown in upShipNum.
    /// </summary>
    private int haveShipBeforeNum;  //将会获得该战舰数量
    private int shipUpCount;        //所有需要升级战舰的数量
    private int shipMakeNeedLv;     //制造船舰所需建筑等级





    /// <summary>
    /// Set by SetScrollBarValue so that the next OnScrollBarChange call is skipped once, keeping
    /// the count chosen with minus or plus.
    /// </summary>
    private bool isNumClick;        //标识是否点击数量按键了
    private ResShower resShower;    //建造船舰需要的资源显示

    private pb.WarShipInfo info;    //建造的战舰信息

    private GameObject btnL, btnR;        //向左、向右按键 （轮播界面设置）
    private UILabel shipNameLab;       //舰船名
    private UILabel shipMakTimeLab;       //造船时间
    private UILabel shipNumLab;        //舰船建造数量
    private UILabel shipMsg;        //建造战舰信息 介绍、等级不够、资源不足、最大数量等信息

    private UILabel sm_AtkLab;     //攻击
    private UILabel sm_HpLab;      //HP
    private UILabel sm_HitLab;     //命中
    private UILabel sm_DodgeLab;   //闪避
    private UILabel sm_CritLab;    //暴击
    private UILabel sm_ToughLab;   //坚韧

    private UIScrollBar scrollbar; //建造数量条，拉滑选择建造战舰数量 

    private GameObject shipMakeBtn;//舰船生产
    private Transform shipsParent; //每艘船独有的平台

    private MovingControl mc;      //移动控制脚本处理left、right
    /// <summary>
    /// Assigned by ShipUpFactoryPanel right after AddComponent, before Start runs; switched on
    /// after a successful request.
    /// </summary>
    [HideInInspector]
    public UIToggle togQueue;

    private UISprite upShipIcon;   //升级船舰图标
    private UILabel upShipNum;     //升级船舰数量
    private UILabel upShipName;    //升级船舰名称

    private static Dictionary<string, int> bs;

    void Awake()
    {
        thisTF = transform;
        resShower = new ResShower(thisTF);

        //巡礼所有需建造战舰
        shipUpCount = ShipUpdateConfig.ids.Count; ;

        //实例化Lable
        shipNameLab = thisTF.Find("LabelName").GetComponent<UILabel>();
        shipMsg = thisTF.Find("LabelDescription").GetComponent<UILabel>();
        shipMakTimeLab = thisTF.Find("LabelTime").GetComponent<UILabel>();
        shipNumLab = thisTF.Find("Scroll Bar/LabelCount").GetComponent<UILabel>();

        sm_AtkLab = thisTF.Find("attr/LabelAtk").GetComponent<UILabel>();
        sm_HpLab = thisTF.Find("attr/LabelHP").GetComponent<UILabel>();
        sm_HitLab = thisTF.Find("attr/hit").GetComponent<UILabel>();
        sm_DodgeLab = thisTF.Find("attr/dodge").GetComponent<UILabel>();
        sm_CritLab = thisTF.Find("attr/crit").GetComponent<UILabel>();
        sm_ToughLab = thisTF.Find("attr/tough").GetComponent<UILabel>();


        shipsParent = thisTF.Find("Container/Ships");
        // The carousel controller lives on the ships container; its centerIndex decides which
        // upgrade InitMakePage shows.
        mc = shipsParent.gameObject.AddComponent<MovingControl>();
        shipMakeBtn = thisTF.Find("ButtonOK").gameObject;

        //初始化左、右滑动按键
        btnL = thisTF.Find("Container/ButtonLeft").gameObject;
        btnR = thisTF.Find("Container/ButtonRight").gameObject;
        // All five buttons share ShipSwitch, which tells them apart by GameObject name, so
        // renaming them in the scene stops their handling.
        UIEventListener.Get(btnL).onClick = ShipSwitch;
        UIEventListener.Get(btnR).onClick = ShipSwitch;

        //-1 +1 1滑动钮
        UIEventListener.Get(thisTF.Find("ButtonMinus").gameObject).onClick = ShipSwitch;
        UIEventListener.Get(thisTF.Find("ButtonPlus").gameObject).onClick = ShipSwitch;
        UIEventListener.Get(thisTF.Find("ButtonOK").gameObject).onClick = ShipSwitch;

        EventDelegate onChangeDelegate = new EventDelegate(OnScrollBarChange);
        scrollbar = thisTF.Find("Scroll Bar").GetComponent<UIScrollBar>();
        scrollbar.onChange.Add(onChangeDelegate);


        upShipIcon = thisTF.Find("upshipicon").GetComponent<UISprite>();
        upShipName = thisTF.Find("upshipicon/name").GetComponent<UILabel>();
        upShipNum = thisTF.Find("upshipicon/num").GetComponent<UILabel>();
    }

    void Start()
    {
        InitShips();
        InitMakePage();
        // Subscribed after the first InitMakePage, so each finished drag refreshes the page for
        // the new center.
        mc.onDragFinished += InitMakePage;
        // Removed again in OnDestroy.
        BuildManager.completeEventer.addCallback(BuildComplete);
    }

    /// <summary>
    /// Clones the template item once per upgrade entry with the upgraded ship's picture, then hides
    /// the template and has the grid reposition. Clones follow the order of ShipUpdateConfig.ids,
    /// so carousel index i maps to ids[i], as InitMakePage relies on. mc.StartSet is called only
    /// after all clones exist.
    /// </summary>
    void InitShips()
    {
        GameObject item = thisTF.Find("Container/Ships/Grid/Item").gameObject;
        GameObject parent = item.transform.parent.gameObject;
        int maxIndex = ShipUpdateConfig.ids.Count;

        int id = 0;

        for (int i = 0; i < maxIndex; i++)
        {
            id = ShipUpdateConfig.ids[i];
            GameObject boat = NGUITools.AddChild(parent, item);
            // Clone named 100 plus the upgrade ID, for example "103" for ID 3.
            boat.name = (100 + id).ToString();

            boat.AddComponent<MovCtrlContents>().movingControl = mc;
            UIManager.LoadPicture(boat.GetComponent<UISprite>(), OwnShipConfig.GetPicByID(ShipUpdateConfig.GetAfterShipidByID(id)), true);
        }
        item.SetActive(false);
        parent.GetComponent<UIGrid>().repositionNow = true;

        mc.StartSet();
    }

    public void InitMakePage()
    {
        // Each refresh restarts at one ship; it drops to 0 below when nothing can be built.
        currShipMakeNum = 1;
        shipUpID = ShipUpdateConfig.ids[mc.centerIndex];



        //要造舰船ID
        int afterShipID = ShipUpdateConfig.GetAfterShipidByID(shipUpID);
        info = BuildApi.GetWarShipInfoByID(afterShipID);





        //判断玩家能否建造此战舰，及最大建造数量
        maxCanMakeNum = Func.GetCurrMaxCanMakeNum(info.energy);

        int shipID = ShipUpdateConfig.GetBeforeShipidByID(shipUpID);
        haveShipBeforeNum = ShipUpTimeManager.GetShipNumByID(shipID);
        if (maxCanMakeNum > haveShipBeforeNum)
        {
            maxCanMakeNum = haveShipBeforeNum;
        }
        if (100 < maxCanMakeNum)
        {
            maxCanMakeNum = 100;
        }

        // Bar position is count over cap, so one ship with a cap of 40 sits at 0.025. With a cap
        // of 0 the bar is pinned to the end and the count set to 0, which the button check below
        // reports.
        if (0 < maxCanMakeNum)
        {
            scrollbar.value = Convert.ToSingle(currShipMakeNum) / maxCanMakeNum;
        }
        else
        {
            scrollbar.value = 1;
            currShipMakeNum = 0;
        }

        //是否可左右滑动  预留左右分界点
        if (shipUpID == 1)
        {
            // Edge checks compare the upgrade ID with 1 and with the entry count, so they match
            // the carousel ends only when IDs run from 1 to the count in list order. Only the
            // button at the reached edge is changed in those branches.
            btnL.SetActive(false);
        }
        else if (shipUpCount == shipUpID)
        {
            btnR.SetActive(false);
        }
        else
        {
            btnL.SetActive(true);
            btnR.SetActive(true);
        }

        shipNameLab.text = OwnShipConfig.GetNameByID(afterShipID) + " ×" + ShipUpTimeManager.GetShipNumByID(afterShipID);
        UIManager.LoadPicture(upShipIcon, OwnShipConfig.GetIconByID(shipID), false);
        upShipName.text = OwnShipConfig.GetNameByID(shipID);
        ShowScrollBarValue();


        sm_AtkLab.text = OwnShipConfig.GetATKByID(afterShipID).ToString();
        sm_HpLab.text = OwnShipConfig.GetHpByID(afterShipID).ToString();
        sm_HitLab.text = string.Format("{0}%", OwnShipConfig.GetHitByID(afterShipID));
        sm_DodgeLab.text = string.Format("{0}%", OwnShipConfig.GetDodgeByID(afterShipID));
        sm_CritLab.text = string.Format("{0}%", OwnShipConfig.GetCritByID(afterShipID));
        sm_ToughLab.text = string.Format("{0}%", OwnShipConfig.GetToughByID(afterShipID));

        shipMsg.text = ModelShipConfig.GetIntroductionByID(afterShipID);

        //建造所需等级
        shipMakeNeedLv = ShipUpdateConfig.GetShipUpLvByID(shipUpID);
        // ShipUpFactoryPanel.id is the workshop building's ID, set before the panel opens; its
        // level is compared with the level this upgrade needs.
        int lv = BuildApi.GetBuildInfoByID(ShipUpFactoryPanel.id).level;
        // A level shortfall is reported first; only when the level suffices does a zero count show
        // L0071. Both cases gray the build button.
        if (shipMakeNeedLv > lv)
        {
            shipMsg.text += "\n" + LangConfig.GetString("L0053", BuildConfig.GetNameByID(ShipUpFactoryPanel.id), shipMakeNeedLv) + "[FF0000](" + LangConfig.GetString("L0076", lv) + ")[-]";
            UIManager.SetButtonColorToGray(shipMakeBtn);
        }
        else if (1 > currShipMakeNum)
        {
            shipMsg.text += "\n[FF0000](" + LangConfig.GetString("L0071") + ")[-]";
            UIManager.SetButtonColorToGray(shipMakeBtn);
        }
        else
        {
            UIManager.ResetButtonColorToNormal(shipMakeBtn);
        }
    }

    void OnScrollBarChange()
    {

        // Skips exactly one change event after SetScrollBarValue, so the count set by minus or
        // plus is not recomputed from the bar value.
        if (isNumClick)
        {
            isNumClick = false;
            return;
        }

        // With nothing buildable, the bar is held at the end.
        if (1 > maxCanMakeNum)
        {
            scrollbar.value = 1;
            return;
        }

        // Count is bar value times cap, rounded halves to even by Convert.ToInt32: a cap of 40 and
        // a value of 0.51 give 20.4, so 20.
        currShipMakeNum = Convert.ToInt32(scrollbar.value * maxCanMakeNum);
        // A drag to the low end would round to 0; it is lifted to one and the bar moved to 1/cap,
        // for example 0.025 with a cap of 40.
        if (0 == currShipMakeNum && 0 < maxCanMakeNum)
        {
            currShipMakeNum = 1;
            scrollbar.value = Convert.ToSingle(currShipMakeNum) / maxCanMakeNum;
        }

        ShowScrollBarValue();
    }
    /// <summary>
    /// 显示滑动条上的数和建造信息
    /// </summary>
    void ShowScrollBarValue()
    {
        // With a count of 0, cost and time are shown for a single ship, the time in red, so the
        // player still sees what one would need.
        shipNumLab.text = currShipMakeNum.ToString();
        if (0 == currShipMakeNum)
        {
            resShower.Show(info.energy, 1);
            shipMakTimeLab.text = "[FF0000]" + Func.GetFormatTime(info.totalTime) + "[-]";
        }
        else
        {
            resShower.Show(info.energy, currShipMakeNum);
            shipMakTimeLab.text = Func.GetFormatTime(info.totalTime * currShipMakeNum);
        }

        // Without any source ship the counter shows a red 1/0; otherwise it shows the chosen count
        // over the owned count, for example 5/40.
        if (0 == haveShipBeforeNum)
        {
            upShipNum.text = "[FF0000]" + 1 + "/" + 0 + "[-]";
        }
        else
        {
            upShipNum.text = currShipMakeNum + "/" + haveShipBeforeNum;
        }
    }
    /// <summary>
    /// 点击 - +时滑动条数值刷新
    /// </summary>
    /// <param name="num"></param>
    void SetScrollBarValue(int num)
    {
        isNumClick = true;
        currShipMakeNum = num;
        // Multiplying by 1.0f forces float division: 3 of 40 gives 0.075 rather than 0.
        scrollbar.value = currShipMakeNum / (maxCanMakeNum * 1.0f);
        ShowScrollBarValue();
    }

    /// <summary>
    /// 处理左右滑动按键
    /// </summary>
    /// <param name="go"></param>
    void ShipSwitch(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonLeft":
                // Left is ignored at ID 1 and right at the last ID, matching the edge rule in
                // InitMakePage; each moves centerIndex by one before mc.Press(false).
                if (1 < shipUpID)
                {
                    --mc.centerIndex;
                    mc.Press(false);
                }
                break;
            case "ButtonRight":
                if (shipUpCount > shipUpID)
                {
                    ++mc.centerIndex;
                    mc.Press(false);
                }
                break;
            case "ButtonMinus":
                // Minus stops at 1 and plus at maxCanMakeNum, so these buttons never move the
                // count below 1 or above the cap.
                if (1 < currShipMakeNum)
                {
                    SetScrollBarValue(currShipMakeNum - 1);
                }
                break;
            case "ButtonPlus":
                if (maxCanMakeNum > currShipMakeNum)
                {
                    SetScrollBarValue(currShipMakeNum + 1);
                }
                break;
            case "ButtonOK":
                // The upgrade queue allows one job plus the VIP level's extra wait slots. When the
                // number in progress equals that, an alert offers Pay instead of sending a
                // request.
                if (1 + VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel) == PlayerData.playerInfo.warshipInUpdate.warShipsInProduction.Count)
                {
                    Alert.ShowAlert(LangConfig.GetString("L0023"), Pay, null);
                }
                else
                {
                    pb.WarShipBuildReq req = new pb.WarShipBuildReq();
                    req.ID = shipUpID;
                    req.uID = ShipUpdateConfig.GetBeforeShipidByID(shipUpID);
                    req.count = currShipMakeNum;
                    NetService.SendPacket(PacketID.PACKET_WARSHIP_UPDATE_REQ, req);

                    // The listener is added per request and removed in OnStartShipBuild, so each
                    // reply is handled once.
                    Messenger.AddListener<byte[]>(PacketID.PACKET_WARSHIP_UPDATE_REP, OnStartShipBuild);
                }
                break;
        }
    }

    /// <summary>
    /// Alert callback: flags the VIP panel for payment and loads the VIP scene.
    /// </summary>
    void Pay()
    {
        VipPanel.isPay = true;
        SceneManager.LoadToScene(SceneManager.Scenes.Vip);
    }

    void OnStartShipBuild(byte[] bytes)
    {
        // Removed first, so a reply is handled only once whatever it says; a failed reply changes
        // nothing else.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WARSHIP_UPDATE_REP, OnStartShipBuild);
        pb.WarShipBuildRep rep = NetService.ProtoDeserialize<pb.WarShipBuildRep>(bytes);
        if (rep.isSuccess)
        {
            pb.WarShipInfo warShip = new pb.WarShipInfo();
            warShip.ID = rep.ID;
            warShip.uID = rep.uID;
            warShip.count = rep.count;
            warShip.leftTime = rep.leftTime;
            warShip.totalTime = rep.totalTime;

            ShipUpTimeManager.UpdatewarShipsInUpdate(warShip, rep.producID);
            Debug.Log("rep id" + rep.ID);

            //更新人口 
            int ShipId = ShipUpdateConfig.GetBeforeShipidByAfterShipid(rep.ID);
            List<pb.WarShipInfo> wslist = PlayerData.playerInfo.warShipsIsHave;
            int count = wslist.Count;
            for (int i = 0; i < count; i++)
            {
                if (ShipId == wslist[i].ID)
                {
                    wslist[i].count = wslist[i].count - rep.count;
                    break;
                }
            }

            //显示升级队列
            togQueue.value = true;

        }

    }

    void BuildComplete(int nowID)
    {
        // Unity's == also reports a destroyed object as null, so a callback that arrives after the
        // page is gone does nothing.
        if (null == shipMakeBtn)
        {
            return;
        }
        // Any completed building refreshes the page, since the workshop level may have risen;
        // nowID is not checked.
        InitMakePage();
    }

    void OnDestroy()
    {
        // Matches the addCallback in Start.
        BuildManager.completeEventer.delCallback(BuildComplete);
        resShower.Destroy();
        resShower = null;
        info = null;
    }
}
