/*
 * Drives the deploy screen for PVE stages, PVP world map attacks and the defence formation,
 * showing seven slots through FormationLocer objects. Start initialises FormationDeployManager,
 * then sets the text and buttons for FormationPanel.currDeployType; in DEFEND mode it also loads
 * the player's saved formation into the slots and the manager. The choose panels call
 * RefurbishLocIndex through the static instance after adding an entry. FireClick and DefendClick
 * read the manager's current entries, check them, send a request and register a reply handler that
 * removes itself. The replies update PlayerData's formation list or, for PVE, load the fight
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

/// <summary>
/// PVE、PVP部署界面
/// </summary>
public class FormationDeploy : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; the choose panels check it for null before refreshing
    /// a slot.
    /// </summary>
    public static FormationDeploy instance;
    /// <summary>
    /// 这是设置为攻打关卡的时候传入坐标
    /// </summary>
    public static Point destPoint = null;

    private Transform thisTF;
    /// <summary>
    /// One slot object per location 1..7; locers[loc - 1] maps a FormationInfo.loc to its slot.
    /// </summary>
    private FormationLocer[] locers = new FormationLocer[7];

    private GameObject btnDefend;
    private GameObject btnFire;
    private GameObject btnInfo;
    private UILabel deployInfo;

    //队伍按钮
    public UIToggle teamTog;    


    void Awake()
    {
        instance = this;
        thisTF = this.transform;

        deployInfo = thisTF.Find("Label").GetComponent<UILabel>();

        for (int i = 0; i < 7; i++)
        {
            // Each slot is built from the child transform named after its slot number, "1" to "7".
            locers[i] = new FormationLocer(thisTF.Find((i + 1).ToString()), i + 1, false);
        }

        btnDefend = thisTF.Find("BtnDefend").gameObject;
        btnFire = thisTF.Find("ButtonFire").gameObject;
        btnInfo = thisTF.Find("ButtonInfo").gameObject;

        UIEventListener.Get(thisTF.Find("ButtonMax").gameObject).onClick = this.MaxClick;
        UIEventListener.Get(btnFire).onClick = this.FireClick;
        UIEventListener.Get(btnInfo).onClick = this.InfoClick;
        UIEventListener.Get(btnDefend).onClick = this.DefendClick;
    }

    void Start()
    {
        // Initialised before the switch, so that in DEFEND mode the saved entries are added to the
        // manager afterwards.
        FormationDeployManager.init();

        switch (FormationPanel.currDeployType)
        {
            case FormationPanel.DeployType.PVE:
                this.deployInfo.text = CardsConfig.GetStoryByID(CardNodePanel.nowCardID);
                btnDefend.SetActive(false);
                btnFire.SetActive(true);
                btnInfo.SetActive(true);
                break;
            case FormationPanel.DeployType.PVP:
                // PVP mode reads destPoint here, so it must be set before this screen starts.
                deployInfo.text = LangConfig.GetString("L0061", destPoint.x, destPoint.y);
                btnDefend.SetActive(false);
                btnFire.SetActive(true);
                btnInfo.SetActive(false);
                break;
            case FormationPanel.DeployType.DEFEND:
                deployInfo.text = LangConfig.GetString("L0062");
                this.ShowDefendFormation();
                btnFire.SetActive(false);
                btnInfo.SetActive(false);
                btnDefend.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 显示防守编队
    /// </summary>
    private void ShowDefendFormation()
    {
        FormationInfo info = null;
        for (int i = 0; i < 7; i++)
        {
            info = GetPlayerFormationInfoByLoc(i + 1);
            if (info != null)
            {
                locers[i].ShowInfo(info);
                // Each saved entry is also registered with the manager, so pressing Defend without
                // changes resends the same formation.
                FormationDeployManager.AddFormationInfo(info);
            }
            else
            {
                locers[i].Reset();
            }
        }
    }

    private FormationInfo GetPlayerFormationInfoByLoc(int loc)
    {
        int count = PlayerData.playerInfo.formationInfo.Count;
        for (int i = 0; i < count; i++)
        {
            if (loc == PlayerData.playerInfo.formationInfo[i].loc)
            {
                return PlayerData.playerInfo.formationInfo[i];
            }
        }
        return null;
    }

    private void DefendClick(GameObject go)
    {
        Debug.Log("DefendClick");
        List<FormationInfo> formationInfos = FormationDeployManager.GetNowIndes();
        int count = formationInfos.Count;

        // A formation whose only entry is in slot 7 is rejected with an alert, matching the rule
        // in CheckNowDeploy.
        if (count == 1 && formationInfos[0].loc == 7)
        {
            AutoAlert.Show(LangConfig.GetString("L0028"));
            return;
        }

        // The listener is added before sending so the reply is caught; the handler removes itself
        // when it runs.
        Messenger.AddListener<byte[]>(PacketID.PACKET_SET_FORMATION_REP,OnSetDefendFormationRep);

        // The request carries only the formation list; its ID is left unset.
        BattleCardReq req = new BattleCardReq();

        List<FormationInfo> info = req.formationInfos;
        for (int i = 0; i < count; i++)
        {
            info.Add(formationInfos[i]);
        }

        NetService.SendPacket(PacketID.PACKET_SET_FORMATION_REQ, req);
    }

    private void OnSetDefendFormationRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_SET_FORMATION_REP,OnSetDefendFormationRep);

        CommonRep rep = NetService.ProtoDeserialize<CommonRep>(bytes);
        if (rep.isSuccess)
        {
            List<FormationInfo> playerFormationInfo = PlayerData.playerInfo.formationInfo;

            // On success, the local formation is replaced with the entries that were just sent.
            playerFormationInfo.Clear();
            playerFormationInfo.AddRange(FormationDeployManager.GetNowIndes());

            AutoAlert.Show(LangConfig.GetString("L0058"));
        }
    }

    /// <summary>
    /// 智能部署
    /// </summary>
    /// <param name="go"></param>
    private void MaxClick(GameObject go)
    {
        Debug.Log("MaxClick()");
        // Every slot is reset before the results are shown, so slots missing from the result
        // appear empty.
        List<FormationInfo> infos = FormationDeployManager.GetMaxInfos();
        int count = infos.Count;
        if (count == 0)
        {
            AutoAlert.Show(LangConfig.GetString("L0012"));
            return;
        }

        for (int i = 0; i < 7; i++)
        {
            locers[i].Reset();
        }

        for (int i = 0; i < count; i++)
        {
            // An entry's loc of 1..7 selects locers[0..6].
            locers[infos[i].loc - 1].ShowInfo(infos[i]);
        }
    }

    /// <summary>
    /// 战斗
    /// </summary>
    /// <param name="go"></param>
    private void FireClick(GameObject go)
    {
        Debug.Log("FireClick() " + CardNodePanel.nowCardID);
        int count = 0;

        List<FormationInfo> reqInfo = null;
        List<FormationInfo> infos = null;

        switch (FormationPanel.currDeployType)
        {
            case FormationPanel.DeployType.PVE:
                infos = FormationDeployManager.GetNowIndes();
                if (! CheckNowDeploy(infos))
                {
                    AutoAlert.Show(LangConfig.GetString("L0028"));
                    return;
                }

                count = infos.Count;
                // Fire is disabled while the request is pending so it cannot be sent twice.
                UIManager.SetUIButtonEnabled(btnFire, false);
                Messenger.AddListener<byte[]>(PacketID.PACKET_BATTLE_CARD_REP,OnPVEReply);
                BattleCardReq bcr = new BattleCardReq();
                bcr.ID = CardNodePanel.nowCardID;
                reqInfo = bcr.formationInfos;

                for (int i = 0; i < count; i++)
                {
                    reqInfo.Add(infos[i]);
                }

                NetService.SendPacket(PacketID.PACKET_BATTLE_CARD_REQ, bcr);

                // Reports the stage start to DCLevels, using the card ID as text.
                DCLevels.begin(CardNodePanel.nowCardID.ToString());
                break;
            case FormationPanel.DeployType.PVP:
                if (destPoint == null)
                {
                    AutoAlert.Show(LangConfig.GetString("L0029"));
                    return;
                }
                infos = FormationDeployManager.GetNowIndes();
                if (!CheckNowDeploy(infos))
                {
                    AutoAlert.Show(LangConfig.GetString("L0028"));
                    return;
                }

                count = infos.Count;
                UIManager.SetUIButtonEnabled(btnFire, false);
                Messenger.AddListener<byte[]>(PacketID.PACKET_WORLDMAP_ATTACK_REP,OnWorldMapAttackRep);
                PlaceAttackReq req = new PlaceAttackReq();
                req.point = destPoint;
                List<FormationInfo> info = req.formationInfos;
                for (int i = 0; i < count; i++)
                {
                    info.Add(infos[i]);
                }
                NetService.SendPacket(PacketID.PACKET_WORLDMAP_ATTACK_REQ, req);

                break;
        }
    }

    /// <summary>
    /// 检查出战编队是否异常
    /// </summary>
    /// <param name="infos"></param>
    /// <returns></returns>
    private bool CheckNowDeploy(List<FormationInfo> infos)
    {
        // Examples: no entries returns false, a single entry at slot 7 returns false, and entries
        // at slots 1 and 7 return true.
        int length = infos.Count;
        if (length == 0)
        {
            return false;
        }
        if (length == 1 && infos[0].loc == 7)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 摧毁关卡
    /// </summary>
    /// <param name="bytes"></param>
    private void OnWorldMapAttackRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_WORLDMAP_ATTACK_REP, OnWorldMapAttackRep);

        WTSpeedUpOrInwardRep rep = NetService.ProtoDeserialize<WTSpeedUpOrInwardRep>(bytes);
        if (rep.isSuccess)
        {

            // Clears the target, so a later PVP deploy needs a new one.
            FormationDeploy.destPoint = null;
            WorldMapManager.UpdateWarshipTeamInfo(rep);

            teamTog.value = true;

            // Ships in the sent formation are recorded as used, then the player's formation is
            // replaced with the list the server returned.
            FormationDeployManager.AddUsedShipInfo(FormationDeployManager.GetNowIndes());
            List<FormationInfo> playerinfo = PlayerData.playerInfo.formationInfo;
            playerinfo.Clear();
            playerinfo.AddRange(rep.formationInfos);
        }
    }

    /// <summary>
    /// PVE reply
    /// </summary>
    /// <param name="bytes"></param>
    private void OnPVEReply(byte[] bytes)
    {
            Debug.Log("OnReply()");
            Messenger.RemoveListener<byte[]>(PacketID.PACKET_BATTLE_CARD_REP,OnPVEReply);

            BattleCardRep rep = NetService.ProtoDeserialize<BattleCardRep>(bytes);
            // The reply is handed to BattlePlay before the fight scene is loaded.
            b.BattlePlay.ShowCardBattle(rep);

            SceneManager.LoadToScene(SceneManager.Scenes.Fight);
    }

    /// <summary>
    /// 兵种简介
    /// </summary>
    /// <param name="go"></param>
    private void InfoClick(GameObject go)
    {
        FormationPanel.instance.ShowGen();
    }

    private void Refurbish(List<FormationInfo> infos)
    {
        int count = infos.Count;
        // Fills slots in list order, not by loc: entry i goes to slot i + 1. For example, with 3
        // entries, slots 1-3 are shown and slots 4-7 are reset.
        for (int i = 0; i < 7; i++)
        {
            if (i < count)
            {
                locers[i].ShowInfo(infos[i]);
            }
            else
            {
                locers[i].Reset();
            }
        }
    }

    /// <summary>
    /// 选择了该位置信息
    /// </summary>
    /// <param name="locIndex"></param>
    /// <param name="info"></param>
    public void RefurbishLocIndex(int locIndex, FormationInfo info)
    {
        // locIndex is 1-based, so values 1..7 map to locers[0..6].
        FormationLocer locer = locers[locIndex - 1];
        locer.ShowInfo(info);
    }

    void OnDestroy()
    {
        // Clearing instance stops the choose panels from calling into a destroyed screen.
        this.locers = null;
        instance = null;
    }
}
