/*
 * Runs the main city screen's overlay UI. Awake finds the panels by fixed child paths, wires their
 * buttons to scene or window loads, and records each panel's layout position. Start fills the
 * player, resource and chat labels, builds the building bars, and subscribes to manager events.
 * Each event then refreshes one label or one badge. ShowUIs and HideUIs slide the panels in or out
 * in a staggered order, and OnDestroy removes every event handler that Start and Awake added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Only one main screen is expected at a time, because each instance overwrites the static instance
/// and clears it on destroy.
/// </summary>
public class MainUi : MonoBehaviour {
    /// <summary>
    /// Set in Awake and set back to null in OnDestroy, so other code gets null when no main screen
    /// is alive.
    /// </summary>
    public static MainUi instance;

    #region 主界面信息
    //TL界面信息
    private Transform thisTF;

    private UILabel labName;
    private UILabel labExp;
    private UILabel labPower;
    private UILabel labVip;
    private UILabel labLv;

    /// <summary>
    /// Picks which badge ShowMsgTips recomputes; each event handler below maps to exactly one
    /// value.
    /// </summary>
    private enum MsgTipsType
    {
        bag,
        task,
        mail,
        guild,
        repair
    }

    private GameObject btnRole;

    //通用信息
    private UILabel LabelGlod;
    private UILabel LabelCrystal;
    private UILabel LabelUranium;
    private UILabel LabelSilicon;
    private UILabel LabelDiamond;

    //界面UI的初始位置
    private GameObject goPlayerInfo;

    private GameObject goRes;
    private GameObject goChat;
    private GameObject goBar;

    /// <summary>
    /// Toggle button for the bottom bar; ShowBar passes it back into OnButtonHideClick so the
    /// sprite swap happens there too.
    /// </summary>
    private GameObject btnBarHide;

    //提示信息面板
    private GameObject goTips;

    private GameObject goRightTips;
    private Transform tfBar;

    /// <summary>
    /// Running delay for the staggered tweens; ShowUIs and HideUIs reset it on every call.
    /// </summary>
    private float time;
    private UILabel lastChatContent;

    /// <summary>
    /// The whisper indicator is shown and hidden through alpha: 1 after a whisper arrives, 0 at
    /// start and when the chat window opens.
    /// </summary>
    private UISprite pmTips;
    private GameObject repairTips;
    private GameObject taskTips;
    private GameObject bagTips;
    private GameObject mailTips;
    private GameObject guildTips;

    /// <summary>
    /// Captured once at the end of Awake, before any tween runs, so they hold the designer layout
    /// positions.
    /// </summary>
    private Vector3 goPlayerInfoPosition;
    private Vector3 goResPosition;
    /// <summary>
    /// goBarPosition_Init is the layout position. goBarPosition is the bar's current shown or
    /// hidden position as toggled by OnButtonHideClick, so ShowUIs brings the bar back in whichever
    /// state the player left it.
    /// </summary>
    private Vector3 goBarPosition_Init, goBarPosition;
    private Vector3 goChatPosition;
    private Vector3 goTipsPosition;
    private Vector3 goRightTipsPosition;
    #endregion

    //建筑物队列
    public Dictionary<int, BuildBar> buildLevels = new Dictionary<int, BuildBar>();

    //是否显示提示
    private bool isShowMsgTips;


    /// <summary>
    /// Both grids get repositionNow set after children are shown or hidden.
    /// </summary>
    private UIGrid tipsGrid;
    private UIGrid rightTipsGrid;
    /// <summary>
    /// Maps each child name under UsingTips/panel to that child's Number label. The Update methods
    /// index it by fixed names such as "BtnBuild", so a missing child makes them throw
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<string, UILabel> usingTips = new Dictionary<string, UILabel>();

    /// <summary>
    /// Maps child names under RightTips/Grid to their objects; UpdateRightTips looks up
    /// "ButtonEnemy" here.
    /// </summary>
    private Dictionary<string, GameObject> rightTipsGos = new Dictionary<string, GameObject>();



    /// <summary>
    /// Awake runs before Start, so every cached reference is ready when Start fills the labels.
    /// Transform.Find returns null for a path that does not exist, so any renamed child in the
    /// prefab fails here with a NullReferenceException.
    /// </summary>
    private void Awake()
    {
        instance = this;
        thisTF = transform;

        // The variable anchorRT is reused for both top anchors. Here it holds AnchorTL; later it
        // is set to AnchorTR, and then to each of them again.
        var anchorRT = thisTF.Find("AnchorTL");
        var playerInfoPanel = anchorRT.Find("PlayerInfoPanel");
        goPlayerInfo = playerInfoPanel.gameObject;

        labExp = playerInfoPanel.Find("LabelExp").GetComponent<UILabel>();
        labPower = playerInfoPanel.Find("LabelPower").GetComponent<UILabel>();
        labVip = playerInfoPanel.Find("LabelVip").GetComponent<UILabel>();
        labName = playerInfoPanel.Find("LabelName").GetComponent<UILabel>();
        labLv = playerInfoPanel.Find("LabelLv").GetComponent<UILabel>();

        btnRole = playerInfoPanel.Find("ButtonRole").gameObject;

        UIEventListener.Get(btnRole).onClick = OnRoleClick;
        UIEventListener.Get(playerInfoPanel.Find("BtnVip").gameObject).onClick = OnVipClick;

        anchorRT = thisTF.Find("AnchorTR");
        var resPanel = anchorRT.Find("ResourcePanel");
        goRes = resPanel.gameObject;
        LabelGlod = resPanel.Find("LabelGlod").GetComponent<UILabel>();
        LabelCrystal = resPanel.Find("LabelCrystal").GetComponent<UILabel>();
        LabelUranium = resPanel.Find("LabelUranium").GetComponent<UILabel>();
        LabelSilicon = resPanel.Find("LabelSilicon").GetComponent<UILabel>();
        LabelDiamond = resPanel.Find("LabelDiamond").GetComponent<UILabel>();

        UIEventListener.Get(resPanel.Find("ButtonSet").gameObject).onClick = OnPayClick;
        UIEventListener.Get(resPanel.Find("ButtonHelp").gameObject).onClick = OnHelpClick;
        UIEventListener.Get(resPanel.Find("ButtonState").gameObject).onClick = OnBaseStateClick;

        var anchorBR = thisTF.Find("AnchorBR");
        // The chained assignment makes tfBar and anchorBR both refer to MainBar, so every later
        // lookup in this section is relative to the bar.
        tfBar = anchorBR = anchorBR.Find("MainBar");
        goBar = anchorBR.gameObject;

        btnBarHide = anchorBR.Find("Button").gameObject;
        UIEventListener.Get(btnBarHide).onClick = OnButtonHideClick;

        var barPanel = anchorBR.Find("panel");
        // The spring component is added at runtime rather than in the prefab, and only to the
        // bar's button panel.
        barPanel.gameObject.AddComponent<ScrollViewSpring>();

        UIEventListener.Get(barPanel.Find("ButtonCard").gameObject).onClick = OnButtonCardClick;
        UIEventListener.Get(barPanel.Find("ButtonFormation").gameObject).onClick = OnButtonFormationClick;
        repairTips = barPanel.Find("ButtonFormation/TIPS").gameObject;
        UIEventListener.Get(barPanel.Find("ButtonQuest").gameObject).onClick = OnButtonQuestClick;
        taskTips = barPanel.Find("ButtonQuest/TIPS").gameObject;
        UIEventListener.Get(barPanel.Find("ButtonBag").gameObject).onClick = OnButtonBagClick;
        bagTips = barPanel.Find("ButtonBag/TIPS").gameObject;
        UIEventListener.Get(barPanel.Find("ButtonMail").gameObject).onClick = OnButtonMailClick;
        mailTips = barPanel.Find("ButtonMail/TIPS").gameObject;
        UIEventListener.Get(barPanel.Find("ButtonGuild").gameObject).onClick = OnButtonGuildClick;
        guildTips = barPanel.Find("ButtonGuild/TIPS").gameObject;
        // The guild badge starts hidden until ShowMsgTips copies GuildManager.needTips into it.
        guildTips.SetActive(false);
        UIEventListener.Get(barPanel.Find("ButtonGift").gameObject).onClick = OnButtonGiftClick;
        UIEventListener.Get(barPanel.Find("ButtonRank").gameObject).onClick = OnButtonRankClick;
        UIEventListener.Get(barPanel.Find("ButtonOperation").gameObject).onClick = OnSetClick;

        var anchorBL = thisTF.Find("AnchorBL");
        var chat = anchorBL.Find("Chat");
        goChat = chat.gameObject;
        lastChatContent = chat.Find("Label").GetComponent<UILabel>();
        UIEventListener.Get(chat.Find("ButtonChat").gameObject).onClick = OnButtonChatClick;
        pmTips = chat.Find("pmTips").GetComponent<UISprite>();
        pmTips.alpha = 0;

        anchorRT = thisTF.Find("AnchorTL");
        var usingTipsPanel = anchorRT.Find("UsingTips");
        goTips = usingTipsPanel.gameObject;

        barPanel = usingTipsPanel.Find("panel");
        tipsGrid = barPanel.GetComponent<UIGrid>();
        // Registers every child of the panel as a tips button. Dictionary.Add throws
        // ArgumentException if two children share a name, and each child must have a "Number"
        // child holding a UILabel.
        int count = barPanel.childCount;
        GameObject bn = null;
        for (int i = 0; i < count; i++)
        {
            bn = barPanel.GetChild(i).gameObject;
            UIEventListener.Get(bn).onClick = OnTipsClick;
            usingTips.Add(bn.name, bn.transform.Find("Number").GetComponent<UILabel>());
        }

        anchorRT = thisTF.Find("AnchorTR");
        var rightTips = anchorRT.Find("RightTips");
        goRightTips = rightTips.gameObject;

        barPanel = rightTips.Find("Grid");
        rightTipsGrid = barPanel.GetComponent<UIGrid>();
        count = barPanel.childCount;
        // These children share OnTipsClick with the left panel, and there is no Number label here,
        // so only the objects themselves are stored.
        for (int i = 0; i < count; i++)
        {
            bn = barPanel.GetChild(i).gameObject;
            UIEventListener.Get(bn).onClick = OnTipsClick;
            rightTipsGos.Add(bn.name, bn);
        }

        // These copies are taken after all lookups and before Start plays any tween, so they are
        // the resting positions that ShowUIs returns to.
        goPlayerInfoPosition = goPlayerInfo.transform.localPosition;
        goResPosition = goRes.transform.localPosition;
        goBarPosition_Init = goBarPosition = goBar.transform.localPosition;
        goChatPosition = goChat.transform.localPosition;
        goTipsPosition = goTips.transform.localPosition;
        goRightTipsPosition = goRightTips.transform.localPosition;

		// Subscribed in Awake rather than Start, so a message that arrives between the two is
		// still shown; OnDestroy removes it.
		ChatMessageManager.onGetChatMessage += UpdateLastChatContent;
    }

    /// <summary>
    /// The order matters. Labels and bars are filled before the manager events can refresh them.
    /// CheckGuide runs before ShowUIs because ShowUIs reads GuideManager.nowGuide to decide whether
    /// to animate.
    /// </summary>
    private void Start()
    {

        labName.text = PlayerData.playerInfo.RoleName;
        UIManager.SetUIButtonNormalSprite(btnRole.GetComponent<UIButton>(), UIManager.GetRoleHeadPicPath(PlayerData.playerInfo.isMale));

        RefurbishPlayerData();
        RefurbishEnergyData();
        GameManager.onPlayerDataChanged += RefurbishEnergyData;
		// The argument is ignored; UpdateLastChatContent always reads the newest entry of
		// ChatMessageManager.chatMsgs.
		UpdateLastChatContent (null);

        RefurbishBuildLevels();
        BuildManager.completeEventer.addCallback(onBuildComplete);

        RegisterMsgTips();
        InitTipsPanle();

        CheckinPannel.ShowCheckPannel();

        GuideManager.CheckGuide();

		ShowUIs();

        // The pay adapter setup is deferred until the end of the first frame, after Start has
        // returned.
        StartCoroutine(DataInit());
    }
    IEnumerator DataInit()
    {
        yield return new WaitForEndOfFrame();
        Play800Interaction.getInstance().SetBuyPayAdapter();
    }

    /// <summary>
    /// Only a completed center building can change which buildings are unlocked, so the tip buttons
    /// and building bars are rebuilt only for that ID. The construction count changes for any
    /// completion, so it is refreshed every time.
    /// </summary>
    void onBuildComplete(int id)
    {
        if (id == BuildConfig.CenterID)
        {
            UpdateTipsInfo();

            RefurbishBuildLevels();
        }

        UpdateConstruction(null);
    }

    /// <summary>
    /// For the listed guide step IDs the method returns before touching anything, so the panels
    /// stay wherever they are. Otherwise each panel is snapped to its stored position and then
    /// tweened in from off screen.
    /// </summary>
    public void ShowUIs()
    {
        if (GuideManager.nowGuide != null)
        {
            switch (GuideManager.nowGuide.ID)
            {
                case 10:
                case 20:
                case 30:
                case 110:
                case 200:
                case 290:
                case 370:
                case 400:
                case 440:
                case 500:
                case 530:
                    return;
            }
        }
        Debug.Log("MainUI::ShowUIs()");
        // Snapping back first means each MoveFrom ends at the layout position, even after HideUIs
        // has moved the panels away.
        goPlayerInfo.transform.localPosition = goPlayerInfoPosition;
        goRes.transform.localPosition = goResPosition;
        goBar.transform.localPosition = goBarPosition;
        goChat.transform.localPosition = goChatPosition;
        goTips.transform.localPosition = goTipsPosition;
        goRightTips.transform.localPosition = goRightTipsPosition;


        // Delays run 0.2, 0.4 and so on up to 1.2 s, and each tween lasts 0.2 s. Panels therefore
        // arrive one after another in the order below, and the last one lands at 1.4 s.
        time = 0;
        time += 0.2f;
        iTween.MoveFrom(goPlayerInfo, iTween.Hash("position", new Vector3(-800f, goPlayerInfoPosition.y, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveFrom(goRes, iTween.Hash("position", new Vector3(goResPosition.y, 150f, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        
        time += 0.2f;
        iTween.MoveFrom(goRightTips, iTween.Hash("position", new Vector3(200f, goRightTipsPosition.y, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        // The bar keeps goBarPosition.x, so it slides up in its current collapsed or expanded
        // state.
        iTween.MoveFrom(goBar, iTween.Hash("position", new Vector3(goBarPosition.x, -170f, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveFrom(goChat, iTween.Hash("position", new Vector3(goChatPosition.y, -170f, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveFrom(goTips, iTween.Hash("position", new Vector3(-200f, goTipsPosition.y, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
    }

    /// <summary>
    /// Mirrors ShowUIs with the same order and delays, but uses MoveTo toward the off-screen
    /// points. The other axis is read from each panel's current local position rather than from the
    /// stored one.
    /// </summary>
    public void HideUIs()
    {
        time = 0;
        time += 0.2f;
        iTween.MoveTo(goPlayerInfo, iTween.Hash("position", new Vector3(-800f, goPlayerInfo.transform.localPosition.y, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveTo(goRes, iTween.Hash("position", new Vector3(goRes.transform.localPosition.y, 150f, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveTo(goRightTips, iTween.Hash("position", new Vector3(200f, goRightTips.transform.localPosition.y, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveTo(goBar, iTween.Hash("position", new Vector3(goBarPosition.x, -170f, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveTo(goChat, iTween.Hash("position", new Vector3(goChat.transform.localPosition.y, -170f, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
        time += 0.2f;
        iTween.MoveTo(goTips, iTween.Hash("position", new Vector3(-200f, goTips.transform.localPosition.y, 0), "delay", time, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuad));
    }

    private void OnRoleClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Role);
    }
    private void OnVipClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Vip);
    }

    /// <summary>
    /// The static flag is set before the scene load so the VIP panel can see that it was opened
    /// from the pay button.
    /// </summary>
    private void OnPayClick(GameObject go)
    {
        VipPanel.isPay = true;
        SceneManager.LoadToScene(SceneManager.Scenes.Vip);
    }

    //隐藏底部Bar条
    private void OnButtonHideClick(GameObject go)
    {
        if (goBarPosition_Init == tfBar.localPosition)
        {
            tfBar.localPosition = goBarPosition = new Vector3(885, 0, 0);
            UIManager.SetUIButtonNormalSprite(go.GetComponent<UIButton>(), "chu_up");
        }
        else
        {
            tfBar.localPosition = goBarPosition = goBarPosition_Init;
            UIManager.SetUIButtonNormalSprite(go.GetComponent<UIButton>(), "shou_up");
        }
    }

    //战斗编队进入编队界面
    private void OnButtonCardClick(GameObject go)
    {
        // MapPanel.ShowType and the other static panel fields set before a load act as parameters
        // to the next scene.
        MapPanel.ShowType = 0;
        SceneManager.LoadToScene(SceneManager.Scenes.Map);
    }

    //进入到阵型界面
    private void OnButtonFormationClick(GameObject go)
    {
        FormationPanel.currDeployType = FormationPanel.DeployType.DEFEND;
        SceneManager.LoadToScene(SceneManager.Scenes.Formation);
    }

    //进入到任务界面
    private void OnButtonQuestClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Task);
    }

    //进入到背包界面
    private void OnButtonBagClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Bag);
    }

    //进入到邮件界面
    private void OnButtonMailClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Mail);
    }

    //进入到公会界面
    private void OnButtonGuildClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Guild);
    }

    //礼包按钮
    private void OnButtonGiftClick(GameObject go)
    {
        // The gift button only shows a localized alert; no scene is loaded.
        Alert.ShowAlert(LangConfig.GetString("L0009", new object[0]));
    }

    //进入到排行界面
    private void OnButtonRankClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.Rank);
    }

    //进入聊天界面
    private void OnButtonChatClick(GameObject go)
    {
        // Opening chat clears the whisper indicator, which UpdateLastChatContent lights again on
        // the next whisper.
        pmTips.alpha = 0;
        ChatPanel.currscene = ChatPanel.CurrScene.maincity;
        WindowsManager.LoadWindow(WindowsManager.Windows.Chat);
    }

    //进入到设置界面
    private void OnSetClick(GameObject go)
    {
        WindowsManager.LoadWindow(WindowsManager.Windows.Operation);
    }

    private void OnBaseStateClick(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.BaseState);
    }

    private void OnHelpClick(GameObject go)
    {
        HelpPanel.enterScenes = SceneManager.Scenes.MainCity;
        WindowsManager.LoadWindow(WindowsManager.Windows.Help);
    }

    /// <summary>
    /// Public so other screens can refresh the header after the player data changes. For example,
    /// level 5 with 120 of 300 exp shows "LV:5" and "120/300".
    /// </summary>
    public void RefurbishPlayerData()
    {
        labLv.text = "LV:" + PlayerData.playerInfo.level;

        labExp.text = PlayerData.playerInfo.exp + "/" + PlayerData.playerInfo.expLimit;
        labVip.text = "VIP" + PlayerData.playerInfo.vipLevel;
        labPower.text = PlayerData.playerInfo.power + "/" + PlayerData.playerInfo.powerLimit;
    }

    /// <summary>
    /// Walks the player's production entries and sets each resource label only for a type that has
    /// an entry, so a missing type leaves its label unchanged. A value at or above that entry's
    /// capacityLimit is wrapped in an NGUI color tag. For example, gold 1000 with a limit of 1000
    /// is tagged, and 999 is not. Diamonds have no limit and are always shown plain.
    /// </summary>
    public void RefurbishEnergyData()
    {
        int count = PlayerData.playerInfo.productions.Count;
        pb.Production p = null;
        for (int a = 0; a < count; a++)
        {
            p = PlayerData.playerInfo.productions[a];
            switch (p.type)
            {
                case pb.ResourceType.GOLD:
                    if (PlayerData.playerInfo.energy.gold < p.capacityLimit)
                    {
                        LabelGlod.text = Func.GetFormatNum(PlayerData.playerInfo.energy.gold);
                    }
                    else
                    {
                        LabelGlod.text = "[CC592F]" + Func.GetFormatNum(PlayerData.playerInfo.energy.gold) + "[-]";
                    }
                    break;
                case pb.ResourceType.CRYSTAL:
                    if (PlayerData.playerInfo.energy.crystal < p.capacityLimit)
                    {
                        LabelCrystal.text = Func.GetFormatNum(PlayerData.playerInfo.energy.crystal);
                    }
                    else
                    {
                        LabelCrystal.text = "[CC592F]" + Func.GetFormatNum(PlayerData.playerInfo.energy.crystal) + "[-]";
                    }
                    break;
                case pb.ResourceType.SILICATE:
                    if (PlayerData.playerInfo.energy.silicate < p.capacityLimit)
                    {
                        LabelSilicon.text = Func.GetFormatNum(PlayerData.playerInfo.energy.silicate);
                    }
                    else
                    {
                        LabelSilicon.text = "[CC592F]" + Func.GetFormatNum(PlayerData.playerInfo.energy.silicate) + "[-]";
                    }
                    break;
                case pb.ResourceType.URANIUM:
                    if (PlayerData.playerInfo.energy.uranium < p.capacityLimit)
                    {
                        LabelUranium.text = Func.GetFormatNum(PlayerData.playerInfo.energy.uranium);
                    }
                    else
                    {
                        LabelUranium.text = "[CC592F]" + Func.GetFormatNum(PlayerData.playerInfo.energy.uranium) + "[-]";
                    }
                    break;
            }
        }
        LabelDiamond.text = Func.GetFormatNum(PlayerData.playerInfo.diamond);
    }

    //聊天数据回调
    private void UpdateLastChatContent(pb.MessageInfo chatmsg)
    {
		Debug.Log ("base mainui chat");
        int count = ChatMessageManager.chatMsgs.Count;
        if (count == 0)
        {
            return;
        }
        chatmsg = ChatMessageManager.chatMsgs[count - 1];

        string nameStr = null;
        // For a whisper the player sent, the prefix names the recipient (L0048); for one received,
        // it names the sender (L0049). Every other channel uses L0050 with the sender.
        if (chatmsg.type == pb.MessageType.MSG_CHAT_TYPE_WHISPER)
        {
            if (chatmsg.sender.name == PlayerData.playerInfo.RoleName)
            {
                nameStr = LangConfig.GetString("L0048", new object[]{ chatmsg.recipient.name });
            }
            else
            {
                nameStr = LangConfig.GetString("L0049", new object[]{ chatmsg.sender.name });
            }
        }
        else
        {
            nameStr = LangConfig.GetString("L0050", new object[]{ chatmsg.sender.name });
        }
        nameStr += " ";
        // Only string content adds its text here; battle reports and achievements get a suffix
        // after the channel color is applied.
        if (chatmsg.messageContent.contentType == pb.MessageContentType.MSG_CONTENT_TYPE_STR)
        {
            nameStr += chatmsg.messageContent.msg;
        }

        // The color tag wraps the name and text by channel. A whisper also lights the indicator
        // sprite, and channels not listed keep uncolored text.
        switch (chatmsg.type)
        {
            case pb.MessageType.MSG_CHAT_TYPE_ALL_PLAYER:
                nameStr = string.Format("[ffe2b3]{0}[-]", nameStr);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_GUILD:
                nameStr = string.Format("[6ed4ff]{0}[-]", nameStr);
                break;
            case pb.MessageType.MSG_CHAT_TYPE_WHISPER:
                nameStr = string.Format("[ff6ac3]{0}[-]", nameStr);
                pmTips.alpha = 1;
                break;
            case pb.MessageType.MSG_CHAT_TYPE_SYSTEM:
                nameStr = string.Format("[ff6b49]{0}[-]", nameStr);
                break;
        }

        // The report line is chosen from the player's side: as attacker it names the victim
        // (L0051), otherwise it names the attacker (L0052).
        if (chatmsg.messageContent.contentType == pb.MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT)
        {
            if (PlayerData.playerInfo.RoleName == chatmsg.messageContent.reportInfo.attacker)
            {
                nameStr += string.Format("[83ff7d]{0}[-]", LangConfig.GetString("L0051", new object[]{ chatmsg.messageContent.reportInfo.victim }));
            }
            else
            {
                nameStr += string.Format("[83ff7d]{0}[-]", LangConfig.GetString("L0052", new object[]{ chatmsg.messageContent.reportInfo.attacker }));
            }
        }
        else if (chatmsg.messageContent.contentType == pb.MessageContentType.MSG_CONTENT_TYPE_ACHIEVEMENT)
        {
            nameStr += string.Format("[83ff7d]{0}[-]", "Report");
        }

        lastChatContent.text = nameStr;
    }

    /// <summary>
    /// Destroys every existing bar and clears the map, then creates one bar per city building whose
    /// required center level is at most the current one. For example, with the center at level 3, a
    /// building that needs level 5 gets no bar.
    /// </summary>
    private void RefurbishBuildLevels()
    {
        if (buildLevels.Count > 0)
        {
            var e = buildLevels.GetEnumerator();
            while (e.MoveNext())
                GameObject.Destroy(e.Current.Value.gameObject);

            buildLevels.Clear();
        }

        // The center level is read once, before the loop, so every building is compared against
        // the same value.
        var level = BuildConfig.GetBuildLevelByID(BuildConfig.CenterID);

        int length = BuildConfig.allCityBuildIdList.Count;
        int t = 0;
        GameObject obj;
        BuildBar bar;
        for (int i = 0; i < length; i++)
        {
            t = BuildConfig.allCityBuildIdList[i];
            if (level >= BuildConfig.GetNeedCenterLvByID(t))
            {
                obj = UIManager.AddUI("city/BuildBar");
                bar = obj.AddComponent<BuildBar>();
                bar.init(t, null);

                buildLevels.Add(t, bar);
            }
        }
    }

    /// <summary>
    /// Deactivates every bar except the one with the given ID; an ID with no bar hides them all.
    /// ShowAllBuildLevels reverses this, and the map itself is left unchanged.
    /// </summary>
    public void HideOtherBuildLevels(int id)
    {
        Debug.Log("HideOtherBuildLevels id:" + id);
        var e = buildLevels.GetEnumerator();
        while (e.MoveNext())
        {
            Debug.Log("item key" + e.Current.Key);
            if (e.Current.Key != id)
                e.Current.Value.gameObject.SetActive(false);
        }
    }

    public void ShowAllBuildLevels()
    {
        var e = buildLevels.GetEnumerator();
        while (e.MoveNext())
        {
            e.Current.Value.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Computes every badge once right away so the screen is correct before any event fires, then
    /// subscribes. OnDestroy removes each of these handlers.
    /// </summary>
    void RegisterMsgTips()
    {
        GetMailMsg(null);
        GetBagMsg();
        GetTaskMsg(null);
        GetGuildMsg();
        GetRepairMsg();
        TaskManager.onGetTaskInfo += GetTaskMsg;
        ItemTimeManager.onTimeOver += GetBagMsg;
        MailManager.onReceiveMail += GetMailMsg;
        GuildManager.onGuildTips += GetGuildMsg;
        WorldMapManager.onRepairShipChanged += GetRepairMsg;
    }

    /// <summary>
    /// Each Get*Msg handler adapts one event's signature to ShowMsgTips for a single badge type.
    /// </summary>
    void GetMailMsg(pb.MailInfo info)
    {
        ShowMsgTips(MsgTipsType.mail);
    }

    void GetBagMsg()
    {
        ShowMsgTips(MsgTipsType.bag);
    }

    void GetTaskMsg(pb.TaskInfo taskinfo)
    {
        ShowMsgTips(MsgTipsType.task);
    }

    void GetGuildMsg()
    {
        ShowMsgTips(MsgTipsType.guild);
    }

    void GetRepairMsg()
    {
        ShowMsgTips(MsgTipsType.repair);
    }

    /// <summary>
    /// Recomputes one badge from the current manager state. For the task badge, plotline, daily and
    /// achievement lists are checked in that order, and the search stops at the first finished
    /// task. The mail badge lights if any mail isNew.
    /// </summary>
    void ShowMsgTips(MsgTipsType type)
    {
        int count = 0;
        bool isMessage = false;
        switch (type)
        {
            case MsgTipsType.repair:
                if (PlayerData.playerInfo.warshipRepairInfo.Count == 0)
                {
                    repairTips.SetActive(false);
                }
                else
                {
                    repairTips.SetActive(true);
                }
                break;
            case MsgTipsType.bag:
                //检测是否有新物品获得
                bagTips.SetActive(ItemTimeManager.newItem);
                break;
            case MsgTipsType.task:
                //检测是否有任务可接
                count = TaskManager.plotlineTasks.Count;
                for (int i = 0; i < count; i++)
                {
                    if (TaskManager.plotlineTasks[i].isFinished)
                    {
                        isMessage = true;
                        break;
                    }
                }

                if (!isMessage)
                {
                    count = TaskManager.dailyTasks.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (TaskManager.dailyTasks[i].isFinished)
                        {
                            isMessage = true;
                            break;
                        }
                    }
                }

                if (!isMessage)
                {
                    count = TaskManager.achievementTasks.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (TaskManager.achievementTasks[i].isFinished)
                        {
                            isMessage = true;
                            break;
                        }
                    }
                }

                taskTips.SetActive(isMessage);
                break;
            case MsgTipsType.mail:
                count = PlayerData.playerInfo.mailInfos.Count;
                for (int i = 0; i < count; i++)
                {
                    if (PlayerData.playerInfo.mailInfos[i].isNew)
                    {
                        isMessage = true;
                        break;
                    }
                }

                mailTips.SetActive(isMessage);
                break;
            case MsgTipsType.guild:
                guildTips.SetActive(GuildManager.needTips);
                break;
        }

        // isMessage only comes from the task and mail cases, while the item and guild flags are
        // read directly. Any of them sets isShowMsgTips, and nothing in this method resets it.
        if (isMessage || ItemTimeManager.newItem || GuildManager.needTips)
        {
            if (!isShowMsgTips)
            {
                isShowMsgTips = true;
            }
        }
    }

    /// <summary>
    /// After waitTime, pending badges make the bar expand if it is collapsed, and the flag is
    /// reset. With no pending badges, the bar collapses if it is at its layout x. Going through
    /// OnButtonHideClick keeps the sprite and goBarPosition in step.
    /// </summary>
    IEnumerator ShowBar(float waitTime)
    {
        Debug.Log("waitTime:" + waitTime);
        yield return new WaitForSeconds(waitTime);
        if (isShowMsgTips)
        {
            isShowMsgTips = false;
            if (goBarPosition_Init.x != tfBar.localPosition.x)
            {
                OnButtonHideClick(btnBarHide);
            }
        }
        else
        {
            if (goBarPosition_Init.x == tfBar.localPosition.x)
            {
                OnButtonHideClick(btnBarHide);
            }
        }
    }

    /// <summary>
    /// The manager events are static, so they hold references to these handlers. Removing them here
    /// stops callbacks from reaching this destroyed component and its UI objects.
    /// </summary>
    void OnDestroy()
    {
        instance = null;
        BuildManager.completeEventer.delCallback(onBuildComplete);
        WorldMapManager.onTimeOver -= UpdateShipTeam;
        WarshipTimeManager.onTimeOver -= UpdateShipFactory1;
        SecondShipFactoryManager.onTimeOver -= UpdateShipFactory2;
        ChatMessageManager.onGetChatMessage -= UpdateLastChatContent;
        TaskManager.onGetTaskInfo -= GetTaskMsg;
        ItemTimeManager.onTimeOver -= GetBagMsg;
        MailManager.onReceiveMail -= GetMailMsg;
        GameManager.onPlayerDataChanged -= RefurbishEnergyData;
        TechTimeManager.onTimeOver -= UpdateTech;
        ResTimeManager.onTimeOver -= UpdateConstruction;
        GuildManager.onGuildTips -= GetGuildMsg;
        WorldMapManager.onRepairShipChanged -= GetRepairMsg;
        EnemyTeamManager.onTeamUpdate -= UpdateRightTips;
    }

    /// <summary>
    /// Both tip grids route here, and the button is chosen by its GameObject name. Names not listed
    /// do nothing. The static firstTeam and firstList flags are set before loading so the target
    /// panel can react to how it was entered.
    /// </summary>
    private void OnTipsClick(GameObject go)
    {
        switch (go.name)
        {
            case "BtnFormation":
                FormationPanel.firstTeam = true;
                FormationPanel.currDeployType = FormationPanel.DeployType.DEFEND;
                SceneManager.LoadToScene(SceneManager.Scenes.Formation);
                break;
            case "BtnBuild":
                OnBaseStateClick(null);
                break;
            case "BtnShipFactory1":
                ShipFactoryPanel.firstList = true;
                SceneManager.LoadToScene(SceneManager.Scenes.ShipFactory1);
                break;
            case "BtnShipFactory2":
                ShipFactoryPanel.firstList = true;
                SceneManager.LoadToScene(SceneManager.Scenes.ShipFactory2);
                break;
            case "BtnTechCenter":
                TechCenterPanel.firstList = true;
                SceneManager.LoadToScene(SceneManager.Scenes.TechCenter);
                break;
            case "ButtonEnemy":
                WindowsManager.LoadWindow(WindowsManager.Windows.EnemyTeam);
                break;
            case "ButtonLogin":
                WindowsManager.LoadWindow(WindowsManager.Windows.DailyReward);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fills every tip label once and then subscribes to the timers that change them.
    /// </summary>
    void InitTipsPanle()
    {
        UpdateTipsInfo();

        WorldMapManager.onTimeOver += UpdateShipTeam;
        ResTimeManager.onTimeOver += UpdateConstruction;
        WarshipTimeManager.onTimeOver += UpdateShipFactory1;
        SecondShipFactoryManager.onTimeOver += UpdateShipFactory2;
        TechTimeManager.onTimeOver += UpdateTech;
        EnemyTeamManager.onTeamUpdate += UpdateRightTips;
    }

    /// <summary>
    /// Shows busy slots over total slots. For example, 2 building operations plus 1 resource
    /// operation, with 3 base and 1 other build slots, gives "3/4".
    /// </summary>
    private void UpdateConstruction(pb.BuildInfo info)
    {
        usingTips["BtnBuild"].text = (BuildManager.operateBuilds.Count + ResTimeManager.operateResources.Count).ToString() + "/" + (PlayerData.playerInfo.baseBuildCount + PlayerData.playerInfo.otherBuildCount);
    }

    /// <summary>
    /// The argument is ignored; the count is always read from warshipTeamInfos, so UpdateTipsInfo
    /// can pass 0.
    /// </summary>
    private void UpdateShipTeam(long uid)
    {
        usingTips["BtnFormation"].text = PlayerData.playerInfo.warshipTeamInfos.Count + "/" + VipConfig.GetFightTroopsLimitByID(PlayerData.playerInfo.vipLevel);
    }

    private void UpdateShipFactory1()
    {
        // The slot limit is 1 plus the VIP wait count. For example, a VIP count of 2 shows "x/3".
        usingTips["BtnShipFactory1"].text = PlayerData.playerInfo.warshipInProduc.warShipsInProduction.Count + "/" + (1 + VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel));
    }

    private void UpdateShipFactory2()
    {
        usingTips["BtnShipFactory2"].text = PlayerData.playerInfo.warshipInProduc2.warShipsInProduction.Count + "/" + (1 + VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel));
    }

    private void UpdateTech()
    {
        usingTips["BtnTechCenter"].text = TechTimeManager.operateTechIds.Count + "/" + (1 + VipConfig.GetWaitMakeNumByID(PlayerData.playerInfo.vipLevel));
    }

    /// <summary>
    /// Shows the enemy button only when the player has at least one enemy team entry. repositionNow
    /// asks the grid to lay out its children again after the visibility change.
    /// </summary>
    private void UpdateRightTips()
    {
        int count = PlayerData.playerInfo.enemyTeamInfos.Count;
        if (count == 0)
        {
            rightTipsGos["ButtonEnemy"].SetActive(false);
        }
        else
        {
            rightTipsGos["ButtonEnemy"].SetActive(true);
        }

        rightTipsGrid.repositionNow = true;
    }

    /// <summary>
    /// Runs from InitTipsPanle and again whenever the center building completes. Each factory and
    /// tech button (the parent of its Number label) is shown only when the center level meets that
    /// building's requirement, and its count is refreshed only when it is shown.
    /// </summary>
    void UpdateTipsInfo()
    {
        UpdateRightTips();

        UpdateConstruction(null);
        UpdateShipTeam(0);


        var centerLv = BuildConfig.GetBuildLevelByID(BuildConfig.CenterID);

        // Buildings 4 and 11 gate the first and second factory buttons respectively.
        if (centerLv >= BuildConfig.GetNeedCenterLvByID(4))
        {
            UpdateShipFactory1();
            usingTips["BtnShipFactory1"].transform.parent.gameObject.SetActive(true);
        }
        else
        {
            usingTips["BtnShipFactory1"].transform.parent.gameObject.SetActive(false);
        }

        if (centerLv >= BuildConfig.GetNeedCenterLvByID(11))
        {
            UpdateShipFactory2();
            usingTips["BtnShipFactory2"].transform.parent.gameObject.SetActive(true);
        }
        else
        {
            usingTips["BtnShipFactory2"].transform.parent.gameObject.SetActive(false);
        }
        if (centerLv >= BuildConfig.GetNeedCenterLvByID(TechConfig.techCenterID))
        {
            UpdateTech();
            usingTips["BtnTechCenter"].transform.parent.gameObject.SetActive(true);
        }
        else
        {
            usingTips["BtnTechCenter"].transform.parent.gameObject.SetActive(false);
        }

        // Set last, after all visibility changes, so a single layout pass covers them.
        tipsGrid.repositionNow = true;
    }
}
