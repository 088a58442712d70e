/*
 * Runs a two-tab mother ship screen. Awake finds the NGUI widgets, builds the upgrade page from a
 * prefab and wires every button. InitMakePage redraws the make page for the ship at shipIndex,
 * choosing one of three states from that ship's status: owned (info panel), in production
 * (countdown with speed-up and cancel), or buildable (cost plus level and resource checks). Build,
 * speed-up and cancel requests each register a one-shot reply listener; a successful reply is
 * written through MothershipTimeManager and the page is redrawn. MothershipTimeManager also counts
 * production down each second and fires onTimeOver, which redraws the page too.
 */
using UnityEngine;

public class MotherShipPanel : MonoBehaviour
{
    #region MEMBER KEY FIELD

    /// <summary>
    /// cached member
    /// </summary>
    private Transform thisTF;

    /// <summary>
    /// make main toggle control
    /// </summary>
    private UIToggle togMake;

    /// <summary>
    /// upgrade main toggle control
    /// </summary>
    private UIToggle togUpgrade;

    /// <summary>
    /// root control over make main panel
    /// </summary>
    private GameObject goMake;

    /// <summary>
    /// root control over upgrade main panel
    /// </summary>
    private GameObject goUpgrade;

    /// <summary>
    /// ship name
    /// </summary>
    private UILabel shipName;

    /// <summary>
    /// ship icon
    /// </summary>
    private UISprite shipIcon;

    /// <summary>
    /// ship lock
    /// </summary>
    private UISprite shipLock;

    /// <summary>
    /// ship msg
    /// </summary>
    private UILabel shipMsg;

    /// <summary>
    /// ship make progress
    /// </summary>
    private UISlider progressBar;

    /// <summary>
    /// progress bar posion bakup
    /// </summary>
    private Vector3 progressBarVector;

    /// <summary>
    /// ship needed time
    /// </summary>
    private UILabel shipMakeTime;

    /// <summary>
    /// resource need
    /// </summary>
    private ResShower resShower;

    /// <summary>
    /// backup a index used to swtich current ship to show on panel
    /// </summary>
    private int shipIndex;

    /// <summary>
    /// backup current motherShip id
    /// </summary>
    private int currMotherShipID;

    /// <summary>
    /// make and upgrade btn for motherShip
    /// </summary>
    private GameObject btnL, btnR;

    /// <summary>
    /// make first panel root
    /// </summary>
    private GameObject shipInfo;

    /// <summary>
    /// ship produce root
    /// </summary>
    private GameObject shipMakeInfo;

    /// <summary>
    /// exec make cmd btn
    /// </summary>
    private GameObject btnmake;

    /// <summary>
    /// exec speed up btn
    /// </summary>
    private GameObject btnupspeed;

    /// <summary>
    /// cancel make btn
    /// </summary>
    private GameObject btncanel;

    /// <summary>
    /// mother ship info panel
    /// </summary>
    private MotherShipInfoPanel m_shipInfo;
    #endregion

    #region INSTANCE FUNCTION

    /// <summary>
    /// Every widget is found by its path under this transform, so renaming a child in the prefab
    /// breaks the lookup here. The make page's widgets are resolved relative to PageMake, then
    /// shipmakeinfo, then Progress Bar, because tf is moved down the tree step by step.
    /// </summary>
    private void Awake()
    {
        thisTF = transform;

        #region left button
        UIEventListener.Get(thisTF.Find("AnchorTL/Button").gameObject).onClick = OnBtnHelp;
        #endregion end

        #region right button
        UIEventListener.Get(thisTF.Find("AnchorTR/Button").gameObject).onClick = OnBtnClose;
        #endregion end

        #region Toggle Control
        togMake = thisTF.FindChild("TabBar/ToggleMake").GetComponent<UIToggle>();
        UIEventListener.Get(togMake.gameObject).onClick = OnToggleChange;

        togUpgrade = thisTF.FindChild("TabBar/ToggleUp").GetComponent<UIToggle>();
        UIEventListener.Get(togUpgrade.gameObject).onClick = OnToggleChange;
        // Starts on the upgrade tab. The make page is first filled when InitMakePage runs, which
        // happens on a make tab click or on the build-complete and time-over events.
        togUpgrade.value = true;
        #endregion end

        #region upgrade panel code
        // The static id is copied before AddComponent, because Unity runs the new component's
        // Awake inside AddComponent.
        PageUpgrade.id = id;
        goUpgrade = UIManager.AddUI("PageUpgrade", thisTF.Find("PageUp"));
        goUpgrade.transform.localPosition = Vector3.zero;
        goUpgrade.AddComponent<PageUpgrade>();
        #endregion end

        #region make panel
        Transform tf = thisTF.Find("PageMake");
        goMake = tf.gameObject;

        shipInfo = tf.Find("shipInfo").gameObject;
        shipInfo.SetActive(true);
        m_shipInfo = shipInfo.AddComponent<MotherShipInfoPanel>();

        shipIcon = tf.Find("shipicon").GetComponent<UISprite>();
        shipLock = tf.Find("shipicon/shiplock").GetComponent<UISprite>();

        btnL = tf.Find("ButtonLeft").gameObject;
        btnR = tf.Find("ButtonRight").gameObject;

        tf = tf.Find("shipmakeinfo");
        shipMakeInfo = tf.gameObject;

        resShower = new ResShower(tf);

        shipMsg = tf.Find("msg").GetComponent<UILabel>();
        shipName = tf.Find("shipname").GetComponent<UILabel>();

        btnmake = tf.Find("ButtonOK").gameObject;
        btnupspeed = tf.Find("ButtonUpSpeed").gameObject;
        btncanel = tf.Find("ButtonCanel").gameObject;

        tf = tf.Find("Progress Bar");
        // The bar's prefab position is kept so the buildable state can restore it after the
        // production state moves the bar to x = 0.
        progressBarVector = tf.localPosition;

        progressBar = tf.GetComponent<UISlider>();

        shipMakeTime = tf.Find("time").GetComponent<UILabel>();

        UIEventListener.Get(btnL).onClick = ShipSwitch;
        UIEventListener.Get(btnR).onClick = ShipSwitch;
        // All five buttons share ShipSwitch, which tells them apart by GameObject name, so those
        // names must match its case labels.
        UIEventListener.Get(btnmake).onClick = ShipSwitch;
        UIEventListener.Get(btnupspeed).onClick = ShipSwitch;
        UIEventListener.Get(btncanel).onClick = ShipSwitch;

        // Both subscriptions outlive this panel and are undone in OnDestroy. Without that, a later
        // time-over or build completion would call InitMakePage on a destroyed panel.
        MothershipTimeManager.onTimeOver += InitMakePage;

        BuildManager.completeEventer.addCallback(BuildComplete);
        #endregion end
    }

    private void Start()
    {
        // When the current guide step has ID 300, Start returns early and the opening scale
        // animations are skipped.
        if (GuideManager.nowGuide != null)
        {
            if (GuideManager.nowGuide.ID == 300)
            {
                return;
            }
        }
        // ScaleFrom starts the object at the given scale and animates it back to its current scale
        // over half a second with an overshooting ease.
        iTween.ScaleFrom(
                goUpgrade,
                iTween.Hash("scale", Vector3.zero * 0.3f,
                            "time", 0.5f,
                            "easetype", iTween.EaseType.easeOutBack)
                );

        iTween.ScaleFrom(
                    thisTF.FindChild("TabBar").gameObject,
                    iTween.Hash("scale", Vector3.zero * 0.3f,
                                "time", 0.5f,
                                "easetype", iTween.EaseType.easeOutBack)
                );

        iTween.ScaleFrom(
                    thisTF.Find("bg").gameObject,
                    iTween.Hash("scale", Vector3.zero * 0.3f,
                                "time", 0.5f,
                                "easetype", iTween.EaseType.easeOutBack));
    }

    #region CallBack Function

    /// <summary>
    /// Static, so every instance shares one value. It is read in Awake and in the building level
    /// check, so it must be assigned before this component's Awake runs.
    /// </summary>
    public static int id;

    /// <summary>
    /// left button onclick
    /// </summary>
    /// <param name="go"></param>
    private void OnBtnHelp(GameObject go)
    {
        // Records this scene as the help screen's entry point before leaving.
        HelpPanel.enterScenes = SceneManager.Scenes.MotherShip;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    /// <summary>
    /// right button onclick
    /// </summary>
    private void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }

    /// <summary>
    /// main toggle onclick
    /// </summary>
    private void OnToggleChange(GameObject go)
    {
        // Forces the clicked tab on, so clicking the tab that is already active does not switch it
        // off. The make page is then redrawn only if its GameObject is active in the hierarchy.
        go.GetComponent<UIToggle>().value = true;
        Debug.Log("@@@@@@@@ " + togMake.value + "  " + togUpgrade.value);
        if (togMake.value && goMake.activeInHierarchy)
        {
            Debug.Log("@beldario===>make");
            InitMakePage();
        }
        else if (togUpgrade.value && goUpgrade.activeInHierarchy)
        {
            Debug.Log("@beldario===>up");
        }
    }

    //name to id
    private int GetModelidByName(string name)
    {
        // Searches OwnShipConfig.ids in order, comparing each configured name, and returns the
        // first matching ID, or -1 when no name matches.
        int n = OwnShipConfig.ids.Count;
        for (int i = 0; i < n; i++)
        {
            if (name == OwnShipConfig.GetNameByID(OwnShipConfig.ids[i]))
            {
                return OwnShipConfig.ids[i];
            }
        }
        return -1;
    }

    #region Make Logic Code Follow

    /// <summary>
    /// init mother data for those not created
    /// </summary>
    private void InitMakePage()
    {
        // Stops the previous ship's countdown first. The production branch restarts it for the
        // ship now shown.
        CancelInvoke("OnTimer");

        btnL.SetActive(true);
        btnR.SetActive(true);

        // Clamps and hides the arrows. With 3 records, an index of 3 or more resets to 0; index 0
        // hides the left arrow and index 2 hides the right; with one record both arrows are
        // hidden.
        int motherShipCount = PlayerData.playerInfo.motherShipInfos.Count;
        if (shipIndex > motherShipCount - 1)
        {
            shipIndex = 0;
        }

        if (shipIndex == 0)
        {
            btnL.SetActive(false);
        }
        if (shipIndex == motherShipCount - 1)
        {
            btnR.SetActive(false);
        }

        // The ship ID is taken from the config list at shipIndex, while the index bounds come from
        // the player's record count, so one index walks both lists.
        currMotherShipID = MotherShipConfig.ids[shipIndex];
        info = MothershipTimeManager.GetMotherShipInfoByID(currMotherShipID);

        // A config ship with no player record leaves the page as it was, minus the action buttons.
        if (info == null)
        {
            btnmake.SetActive(false);
            btnupspeed.SetActive(false);
            btncanel.SetActive(false);
            return;
        }

        string motherShipName = MotherShipConfig.GetNameByID(currMotherShipID);

        Debug.Log("currMotherShipID:" + currMotherShipID + " motherShipName:" + motherShipName);
        UIManager.LoadPicture(shipIcon, MotherShipConfig.GetPicByID(currMotherShipID), true);

        Debug.Log("status:" + info.status + " id:" + info.ID +
                    " leftTime:" + info.leftTime + " totalTime:" + info.totalTime);        
        // Each status fully sets which roots and buttons are visible, so switching ships never
        // keeps stale visibility from the previous ship.
        switch (info.status)
        {
            case pb.MotherShipStatus.Have:
                #region have it show first
                m_shipInfo.InitMotherShipInfo(info);
                shipMakeInfo.SetActive(false);
                shipInfo.SetActive(true);
                shipLock.enabled = false;
                #endregion
                break;
            case pb.MotherShipStatus.Prodution:
                #region in make view
                // Production view: the bar is shown at x = 0, red L0070 text follows the dialog
                // line, an empty Energy is passed so no cost is shown, and the time label shows
                // leftTime.
                progressBar.transform.localPosition =
                    new Vector3(0, progressBarVector.y, progressBarVector.z);
                progressBar.alpha = 1f;
                shipName.text = motherShipName;
                shipMsg.text = MotherShipConfig.GetDialogByID(currMotherShipID) +
                                        " [FF0000]" + LangConfig.GetString("L0070") + "[-]";
                resShower.Show(new pb.Energy());
                shipMakeTime.text = Func.GetFormatTime(info.leftTime);
                #endregion in make view code follow

                #region set state
                shipInfo.SetActive(false);
                shipLock.enabled = false;

                btnmake.SetActive(false);
                btnupspeed.SetActive(true);
                btncanel.SetActive(true);

                shipMakeInfo.SetActive(true);
                #endregion set state

                // The manager ignores a record whose ID it already holds. When the record is this
                // same info object, the manager's per-second decrement of leftTime is what OnTimer
                // displays.
                MothershipTimeManager.AddMotherShip(info);

                if (!IsInvoking("OnTimer"))
                {
                    // First tick runs at once, then every second, so the bar and label are correct
                    // without waiting a second.
                    InvokeRepeating("OnTimer", 0, 1);
                }
                break;
            case pb.MotherShipStatus.All:
                #region in make view
                // Buildable view: the bar returns to its stored position but is made invisible,
                // the cost comes from info.energy, and the label shows the full totalTime.
                progressBar.transform.localPosition = progressBarVector;
                progressBar.alpha = 0f;
                shipName.text = motherShipName;
                shipMsg.text = MotherShipConfig.GetDialogByID(currMotherShipID);
                resShower.Show(info.energy);
                shipMakeTime.text = Func.GetFormatTime(info.totalTime);
                #endregion in make view code follow

                #region set state
                shipInfo.SetActive(false);

                btnupspeed.SetActive(false);
                btncanel.SetActive(false);
                btnmake.SetActive(true);

                shipMakeInfo.SetActive(true);
                #endregion set state

                #region judge
                // Two checks run in order, and the first failure breaks out of the switch. For
                // example, a ship needing level 5 with building id at level 3 appends red L0053
                // text naming the building and level, shows the lock and grays the make button.
                int needNowLevel = MotherShipConfig.GetLevelByID(currMotherShipID);
                int buildNowLevel = BuildApi.GetBuildInfoByID(id).level;

                if (needNowLevel > buildNowLevel)
                {
                    shipMsg.text += " [FF0000]" + LangConfig.GetString("L0053",
                                    BuildConfig.GetNameByID(id),
                                    MotherShipConfig.GetLevelByID(currMotherShipID)) + "[-]";
                    shipLock.enabled = true;
                    UIManager.SetButtonColorToGray(btnmake);
                    break;
                }
                // Second check: GetCurrMaxCanMakeNum on info.energy must return at least 1,
                // otherwise red L0071 text is appended. The lock is hidden and the button color
                // reset only when both checks pass.
                if (1 > Func.GetCurrMaxCanMakeNum(info.energy))
                {
                    shipMsg.text += "  [FF0000]" +
                        LangConfig.GetString("L0071") +
                        "[-]";
                    shipLock.enabled = true;
                    UIManager.SetButtonColorToGray(btnmake);
                    break;
                }
                shipLock.enabled = false;
                UIManager.ResetButtonColorToNormal(btnmake);
                #endregion judge

                break;
        }
    }

    //this info will be backed
    private pb.MotherShipInfo info;

    private void ShipSwitch(GameObject go)
    {
        string name = go.name;
        switch (name)
        {
            case "ButtonLeft":
                #region motherShip switch in left
                // The arrows only move within 0 to the record count minus one; a click at either
                // end does nothing.
                if (0 < shipIndex)
                {
                    shipIndex--;
                    InitMakePage();
                }
                #endregion

                break;
            case "ButtonRight":
                #region motherShip switch in right
                if (shipIndex < PlayerData.playerInfo.motherShipInfos.Count - 1)
                {
                    shipIndex++;
                    InitMakePage();
                }
                #endregion

                break;
            case "ButtonOK":
                #region build a new mother ship request
                // The reply listener is added after sending and removed in OnStartMotherShipBuild,
                // so it handles a single reply.
                pb.MotherShipReq req = new pb.MotherShipReq();
                req.ID = info.ID;
                req.uID = info.uID;

                NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_BUILD_REQ, req);

                Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_REP,
                                              OnStartMotherShipBuild);
                #endregion

                break;
            case "ButtonUpSpeed":
                #region upgrade a mother ship speed
                // The confirmation shows the diamond price for the current leftTime;
                // MotherShipSpeedUp runs only if the player confirms.
                Alert.ShowAlert(LangConfig.GetString("L0004",
                                    BuildApi.GetNeedDiamondBySpeed(info.leftTime)),
                                    MotherShipSpeedUp);
                #endregion

                break;
            case "ButtonCanel":
                #region canel a mother build
                Alert.ShowAlert(LangConfig.GetString("L0010"), MotherShipBuildCanel);
                #endregion

                break;
        }
    }

    /// <summary>
    /// mother should speed up 
    /// </summary>
    private void MotherShipSpeedUp()
    {
        pb.MotherShipReq req = new pb.MotherShipReq();
        req.ID = info.ID;
        req.uID = info.uID;

        NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_BUILD_SPEED_UP_REQ,
                              req);

        Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_SPEED_UP_REP,
                                      OnMotherShipBuildUpSpeed);
    }

    /// <summary>
    /// mother build speed up callback
    /// </summary>
    /// <param name="bytes"></param>
    private void OnMotherShipBuildUpSpeed(byte[] bytes)
    {
        // Each reply handler removes its own listener first, then deserializes. On failure the
        // page is left unchanged.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_SPEED_UP_REP,
                                         OnMotherShipBuildUpSpeed);
        pb.MotherShipRep rep = NetService.ProtoDeserialize<pb.MotherShipRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@beldario===>OnMotherShipBuildUpSpeed!!");

            // Copies the returned record into the matching PlayerData entry, or appends it if
            // there is none. A non-production status is also written to the manager's list, so its
            // next tick drops that entry.
            MothershipTimeManager.UpdateMotherShipsInProduction(rep.motherShipInfo);
            InitMakePage();
        }
    }

    /// <summary>
    /// mother should canel
    /// </summary>
    private void MotherShipBuildCanel()
    {
        pb.MotherShipReq req = new pb.MotherShipReq();
        req.ID = info.ID;
        req.uID = info.uID;
        Debug.Log("MotherShipBuildCanel uid:"+info.uID);
        NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_BUILD_CANCEL_REQ,
                              req);

        Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_CANCEL_REP,
                                      OnMotherShipBuildCanel);
    }

    /// <summary>
    /// mother build canel callback
    /// </summary>
    /// <param name="bytes"></param>
    private void OnMotherShipBuildCanel(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_CANCEL_REP,
                                         OnMotherShipBuildCanel);
        pb.MotherShipRep rep = NetService.ProtoDeserialize<pb.MotherShipRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@beldario===>OnMotherShipBuildCanel!!");
            MothershipTimeManager.UpdateMotherShipsInProduction(rep.motherShipInfo);
            InitMakePage();
        }
    }

    /// <summary>
    /// mother make start
    /// </summary>
    /// <param name="bytes"></param>
    private void OnStartMotherShipBuild(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_REP,
                                         OnStartMotherShipBuild);
        pb.MotherShipRep rep = NetService.ProtoDeserialize<pb.MotherShipRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@beldario===>OnStartMotherShipBuild!!" +
                      rep.motherShipInfo.leftTime +
                      "  status:" + rep.motherShipInfo.status);

            MothershipTimeManager.UpdateMotherShipsInProduction(rep.motherShipInfo);
            InitMakePage();
        }
    }

    /// <summary>
    /// current mother info follow a internal timer
    /// </summary>
    private void OnTimer()
    {
        // Progress is elapsed time over total time: with totalTime 100 and leftTime 40 the bar is
        // (100 - 40) / 100 = 0.6.
        shipMakeTime.text =  Func.GetFormatTime(info.leftTime);
        progressBar.value = System.Convert.ToSingle(info.totalTime - info.leftTime) / info.totalTime;

        // Stops at zero. The redraw into the owned state comes later from onTimeOver, after the
        // finish reply.
        if (1 > info.leftTime)
        {
            CancelInvoke("OnTimer");
        }
    }
    #endregion end make

    /// <summary>
    /// motherShip build finish
    /// </summary>
    /// <param name="bytes"></param>
    private void OnMotherShipBuildFinish(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_BUILD_FINISH_REP,
                                         OnMotherShipBuildFinish);
        pb.MotherShipRep rep = NetService.ProtoDeserialize<pb.MotherShipRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@beldario===>OnMotherShipBuildFinish!!");
            InitMakePage();
        }
    }

    #region other panel build complete event
    /// <summary>
    /// other build complete event
    /// </summary>
    /// <param name="nowID"></param>
    private void BuildComplete(int nowID)
    {
        // Returns when btnmake compares equal to null, which Unity reports for a destroyed object,
        // so no redraw touches missing widgets.
        if (null == btnmake)
        {
            return;
        }
        // A building completion can change building id's level, which the buildable state's level
        // check reads.
        InitMakePage();
    }
    #endregion end

    #endregion end event

    #endregion end instance

    #region UNITY INTER FUNCTION

    /// <summary>
    /// Removes this panel from the static build and time-over events so they stop calling it after
    /// destruction.
    /// </summary>
    private void OnDestroy()
    {
        BuildManager.completeEventer.delCallback(BuildComplete);

        // resShower is released and cleared before the reference to info is dropped.
        resShower.Destroy();
        resShower = null;

        info = null;

        MothershipTimeManager.onTimeOver -= InitMakePage;
    }
    #endregion end interter
}
