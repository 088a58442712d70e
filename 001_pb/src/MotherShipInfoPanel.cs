/*
 * Shows one mother ship's eight equipment slots, four skill slots and the six stat bonuses from
 * unlocked equipment, and opens a tips panel for upgrading or resetting equipment or reading a
 * skill's description. Awake finds child widgets by fixed hierarchy paths and wires the button
 * clicks, and InitMotherShipInfo must then run to fill the slots. Clicking a slot stores the
 * selection in the currUp*, currIndex and tech-point fields, which UpPanelClick and the reply
 * handlers read later. Requests go out through NetService, and each reply arrives through a
 * Messenger listener that is added per request and removed by its handler.
 */
using pb;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MotherShipInfoPanel : MonoBehaviour
{
    MotherShipInfo info;

    /// <summary>
    /// Holds the widgets of one slot button. Because it is a struct kept in arrays, Awake assigns
    /// through shipUnit[i] and shipSkill[i] directly, which changes the array element itself and
    /// not a copy.
    /// </summary>
    struct IconInfo
    {
        public UISprite icon;
        public UILabel lv;
        public UISprite splock;
    }

    IconInfo[] shipUnit;
    IconInfo[] shipSkill;

    Transform thisTF;

    UILabel shipName;

    UILabel sm_AtkLab;
    UILabel sm_HpLab;
    UILabel sm_HitLab;
    UILabel sm_DodgeLab;
    UILabel sm_CritLab;
    UILabel sm_ToughLab;

    //buff up panel
    Transform upTipsPanel;
    GameObject upTipsGo;

    UILabel up_type;
    UILabel up_name;
    UISprite up_icon;
    UILabel up_lv;
    UILabel skillInfo;

    //消耗科技点
    UILabel techPoint;

    /// <summary>
    /// Selection state set by MotherShipUpPanel and read when OK or reset is clicked and when the
    /// reply arrives; only the equipment branch sets currUpUid, currUpType and currIndex.
    /// </summary>
    int currUpId;
    long currUpUid;

    int currUpType;
    int currIndex;
    /// <summary>
    /// True from sending an equipment upgrade request until its reply handler runs, so repeated OK
    /// clicks do not send duplicate upgrades.
    /// </summary>
    bool equipUpPending;


    GameObject btnReset;
    GameObject btnUpEquip;

    int upMotherShipEquipNeedTechPoint;        //升级装备需要的科技点

    static Dictionary<string, int> bi;

    void Awake()
    {
        thisTF = transform;

        // Every lookup here depends on the exact child names and paths in the scene; if a path is
        // missing, Find returns null and the following GetComponent throws.
        shipName = thisTF.Find("shipname").GetComponent<UILabel>();

        //设置左侧6个基础数值
        sm_AtkLab = thisTF.Find("attr/LabelAtk").GetComponent<UILabel>();
        sm_HpLab = thisTF.Find("attr/LabelHP").GetComponent<UILabel>();
        sm_HitLab = thisTF.Find("attr/hit").GetComponent<UILabel>();
        sm_DodgeLab = thisTF.Find("attr/dodge").GetComponent<UILabel>();
        sm_CritLab = thisTF.Find("attr/crit").GetComponent<UILabel>();
        sm_ToughLab = thisTF.Find("attr/tough").GetComponent<UILabel>();

        shipUnit = new IconInfo[8];
        shipSkill = new IconInfo[4];

        int length = 0;
        length = shipUnit.Length;
        //设置舰队信息
        for (int i = 0; i < length; i++)
        {
            // Buttons must be named Button0 to Button7 (and Button0 to Button3 for skills),
            // because the click handlers take the index from the name after its six-letter prefix.
            shipUnit[i].icon = thisTF.Find("shipunit/Button" + i.ToString() + "/icon").GetComponent<UISprite>();
            shipUnit[i].lv = thisTF.Find("shipunit/Button" + i.ToString() + "/lv").GetComponent<UILabel>();
            shipUnit[i].splock = thisTF.Find("shipunit/Button" + i.ToString() + "/lock").GetComponent<UISprite>();

            UIEventListener.Get(thisTF.Find("shipunit/Button" + i.ToString()).gameObject).onClick = EquipUpSwitch;
        }


        length = shipSkill.Length;
        //设置技能信息
        for (int i = 0; i < length; i++)
        {
            shipSkill[i].icon = thisTF.Find("shipskill/Button" + i.ToString() + "/icon").GetComponent<UISprite>();
            shipSkill[i].lv = thisTF.Find("shipskill/Button" + i.ToString() + "/lv").GetComponent<UILabel>();
            shipSkill[i].splock = thisTF.Find("shipskill/Button" + i.ToString() + "/lock").GetComponent<UISprite>();

            UIEventListener.Get(thisTF.Find("shipskill/Button" + i.ToString()).gameObject).onClick = SkillUpSwitch;
        }

        //舰船装备升级
        upTipsPanel = thisTF.Find("bufTips");
        upTipsGo = upTipsPanel.gameObject;

        up_type = upTipsPanel.Find("type").GetComponent<UILabel>();
        up_name = upTipsPanel.Find("bufname").GetComponent<UILabel>();
        up_icon = upTipsPanel.Find("buficon").GetComponent<UISprite>();
        skillInfo = upTipsPanel.Find("skillInfo").GetComponent<UILabel>();

        // These GameObject names must stay the same, because UpPanelClick tells the three buttons
        // apart by comparing go.name with these strings.
        btnReset = upTipsPanel.Find("ButtonCanel").gameObject;
        btnUpEquip = upTipsPanel.Find("ButtonOK").gameObject;
        techPoint = upTipsPanel.Find("techpoint").GetComponent<UILabel>();

        UIEventListener.Get(btnUpEquip).onClick = UpPanelClick;
        UIEventListener.Get(btnReset).onClick = UpPanelClick;
        UIEventListener.Get(upTipsPanel.Find("ButtonClose").gameObject).onClick = UpPanelClick;

        // The tips panel starts hidden and only MotherShipUpPanel shows it.
        HideUpPanel();
    }

    public void InitMotherShipInfo(MotherShipInfo m_shipinfo)
    {
        info = m_shipinfo;

        // A null shipName means Awake has not run yet, for example while the object is still
        // inactive, so the widgets are looked up here before first use.
        if (null == shipName)
        {
            Debug.Log("id:" + m_shipinfo.ID + " mothershipname:" + MotherShipConfig.GetNameByID(m_shipinfo.ID));
            Awake();
        }

        shipName.text = MotherShipConfig.GetNameByID(m_shipinfo.ID);

        // All six bonus labels go back to zero first, because the equipment loop below only writes
        // the labels of unlocked items; a stat without unlocked equipment keeps "+0".
        InitEquipBuffValue();

        int length = 0;
        length = shipUnit.Length;
        int len = m_shipinfo.equip.Count;
        // Slots past the end of the ship's list get null and are drawn as empty, gray and locked;
        // items past slot eight are not shown.
        for (int i = 0; i < length; i++)
        {
            if (i < len)
            {
                InitEquipPanelInfo(m_shipinfo.equip[i], i);
            }
            else
            {
                InitEquipPanelInfo(null, i);
            }
        }

        length = shipSkill.Length;
        len = m_shipinfo.skill.Count;
        for (int j = 0; j < length; j++)
        {
            if (j < len)
            {
                InitSkillPanelInfo(m_shipinfo.skill[j], j);
            }
            else
            {
                InitSkillPanelInfo(null, j);
            }
        }
    }

    void InitEquipBuffValue()
    {
        sm_AtkLab.text = "+0";
        sm_HpLab.text = "+0";
        sm_HitLab.text = "+0%";
        sm_DodgeLab.text = "+0%";
        sm_CritLab.text = "+0%";
        sm_ToughLab.text = "+0%";
    }

    /// <summary>
    /// The parameter info hides the field of the same name, so inside this method info is the
    /// single equipment item. Equipment IDs 1 and 2 map to the flat attack and HP labels, and IDs 3
    /// to 6 map to the percentage labels, so a buffValue of 5 on ID 4 shows "+5%" for dodge. Other
    /// IDs change no label, and if two unlocked items share an ID the later slot sets the text.
    /// </summary>
    void InitEquipPanelInfo(MotherShipEquipInfo info, int i)
    {
        if (null == info)
        {
            UIManager.LoadPicture(shipUnit[i].icon, string.Empty, true);
            UIManager.SetPictureColorToGray(shipUnit[i].icon);
            shipUnit[i].lv.text = string.Empty;
            shipUnit[i].splock.enabled = true;
        }
        else 
        {
            if (info.isUnlocked)
            {
                int id = info.ID;
                switch (id)
                {
                    case 1:
                        sm_AtkLab.text = "+" + info.buffValue.ToString();
                        break;
                    case 2:
                        sm_HpLab.text = "+" + info.buffValue.ToString();
                        break;
                    case 3:
                        sm_HitLab.text = "+" + info.buffValue.ToString() + "%";
                        break;
                    case 4:
                        sm_DodgeLab.text = "+" + info.buffValue.ToString() + "%";
                        break;
                    case 5:
                        sm_CritLab.text = "+" + info.buffValue.ToString() + "%";
                        break;
                    case 6:
                        sm_ToughLab.text = "+" + info.buffValue.ToString() + "%";
                        break;
                    default:
                        break;
                }

                UIManager.LoadPicture(shipUnit[i].icon, MotherShipEquipConfig.GetPicByID(info.ID), false);

                UIManager.ResetPictureColorToNormal(shipUnit[i].icon);
                shipUnit[i].lv.text = "LV." + info.level.ToString();
                shipUnit[i].splock.enabled = false;
            }
            else
            {
                // Locked equipment still shows its icon and level, but gray and with the lock
                // sprite, and its bonus is left out of the stat labels.
                UIManager.LoadPicture(shipUnit[i].icon, MotherShipEquipConfig.GetPicByID(info.ID), false);
                UIManager.SetPictureColorToGray(shipUnit[i].icon);
                shipUnit[i].lv.text = "LV." + info.level.ToString();
                shipUnit[i].splock.enabled = true;
            }
        }
    }

    void InitSkillPanelInfo(MotherShipSkillInfo info, int i)
    {
        // Skill slots never show a level, so the label is cleared on every call before the
        // branches.
        shipSkill[i].lv.text = string.Empty;
        if (null == info)
        {
            UIManager.LoadPicture(shipSkill[i].icon, string.Empty, true);
            UIManager.SetPictureColorToGray(shipSkill[i].icon);
            shipSkill[i].splock.enabled = true;
        }
        else
        {
            if (info.isUnlocked)
            {
                UIManager.LoadPicture(shipSkill[i].icon, SkillConfig.GetPicByID(info.ID), false);

                UIManager.ResetPictureColorToNormal(shipSkill[i].icon);
                shipSkill[i].splock.enabled = false;
            }
            else
            {
                UIManager.LoadPicture(shipSkill[i].icon, SkillConfig.GetPicByID(info.ID), false);
                UIManager.SetPictureColorToGray(shipSkill[i].icon);
                shipSkill[i].splock.enabled = true;
            }
        }
    }

    void EquipUpSwitch(GameObject go)
    {
        // The text after the six-letter "Button" prefix is parsed as the slot index, so "Button3"
        // gives 3; a name without a number after the prefix makes int.Parse throw.
        MotherShipUpPanel(1, int.Parse(go.name.Substring(6)));
    }

    void SkillUpSwitch(GameObject go)
    {
        MotherShipUpPanel(2, int.Parse(go.name.Substring(6)));
    }

    /// <summary>
    /// Type 1 is equipment and type 2 is skill; clicks on slots beyond the ship's lists return
    /// early and leave the panel closed.
    /// </summary>
    void MotherShipUpPanel(int type, int index)
    {
        switch (type)
        {
            case 1:
                if (index >= info.equip.Count)
                    return;

                currUpType = 1;
                currUpId = info.equip[index].ID;
                currUpUid = info.equip[index].uID;
                // The cost is cached here because the upgrade reply handler subtracts this value
                // from the player's points without reading the cost again.
                upMotherShipEquipNeedTechPoint = info.equip[index].needTechPoint;
                currIndex = index;

                up_type.text = LangConfig.GetString("L0081");
                Debug.Log("id:  " + currUpId);
                up_name.text = MotherShipEquipConfig.GetNameByID(currUpId) + " Lv." + info.equip[index].level.ToString();
                UIManager.LoadPicture(up_icon, MotherShipEquipConfig.GetPicByID(currUpId), false);

                bool enableUp = false;
                // When points are short, the cost is wrapped in NGUI color tags to turn it red:
                // needing 50 with 30 gives "[FF0000]50[-]/30", and enough points give "50/80".
                if (info.equip[index].needTechPoint > PlayerData.playerInfo.technologyPoint)
                {
                    techPoint.text = "[FF0000]" + info.equip[index].needTechPoint.ToString() + "[-]/" + PlayerData.playerInfo.technologyPoint.ToString();
                }
                else
                {
                    enableUp = true;
                    techPoint.text = info.equip[index].needTechPoint.ToString() + "/" + PlayerData.playerInfo.technologyPoint.ToString();
                }

                // Locked equipment grays both buttons. Unlocked equipment grays upgrade only when
                // points are short and grays reset only at level 0. Graying changes only the
                // color, and the buttons stay active.
                if (!info.equip[index].isUnlocked)
                {
                    UIManager.SetButtonColorToGray(btnUpEquip);
                    UIManager.SetButtonColorToGray(btnReset);
                }
                else
                {
                    if (!enableUp)
                    {
                        UIManager.SetButtonColorToGray(btnUpEquip);
                    }
                    else
                    {
                        UIManager.ResetButtonColorToNormal(btnUpEquip);
                    }

                    if (0 < info.equip[index].level)
                    {
                        UIManager.ResetButtonColorToNormal(btnReset);
                    }
                    else
                    {
                        UIManager.SetButtonColorToGray(btnReset);
                    }
                }

                techPoint.gameObject.SetActive(true);
                skillInfo.gameObject.SetActive(false);

                btnReset.SetActive(true);
                btnUpEquip.SetActive( true);
                break;

            case 2:
                if (index >= info.skill.Count)
                    return;

                // The skill view only shows a description, so both action buttons are hidden below
                // and Close is the only action left.
                currUpId = info.skill[index].ID;

                up_type.text = LangConfig.GetString("L0082");
                up_name.text = SkillConfig.GetNameByID(currUpId);
                UIManager.LoadPicture(up_icon, SkillConfig.GetPicByID(currUpId), false);

                skillInfo.text = LangConfig.GetString("L0069") + " " + SkillConfig.GetDialogByID(currUpId);

                skillInfo.gameObject.SetActive(true);
                techPoint.gameObject.SetActive(false);

                btnReset.SetActive(false);
                btnUpEquip.SetActive(false);
                break;
        }

        upTipsGo.SetActive(true);
    }

    void UpPanelClick(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonOK":

                // Upgrade and reset use the same request shape: the selected item's ID and uID
                // plus the ship's uID.
                MotherShipEquipSkillReq usereq = new MotherShipEquipSkillReq();
                usereq.ID = currUpId;
                usereq.uID = currUpUid;
                usereq.motherShipuID = info.uID;

                if (currUpType == 1)
                {
                    // Breaking out while a reply is still pending means neither a second packet
                    // nor a second listener is added.
                    if (equipUpPending)
                        break;
                    equipUpPending = true;
                    NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_EQUIP_UPDATE_REQ, usereq);
                    // The reply listener is registered after the request is sent and removed again
                    // by the handler; clicks before the reply arrives send nothing.
                    Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_EQUIP_UPDATE_REP, OnMotherShipEquipUpRep);
                }
                else if (currUpType == 2)
                {
                    NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_SKILL_UPDATE_REQ, usereq);
                    Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_SKILL_UPDATE_REP, OnMotherShipSkillRep);
                }
                break;

            // Reset has no pending guard, so each click sends a request and adds another listener
            // for the reset reply.
            case "ButtonCanel":
                MotherShipEquipSkillReq resetreq = new MotherShipEquipSkillReq();
                resetreq.ID = currUpId;
                resetreq.uID = currUpUid;
                resetreq.motherShipuID = info.uID;

                NetService.SendPacket(PacketID.PACKET_MOTHERSHIP_EQUIP_RESET_REQ, resetreq);
                Messenger.AddListener<byte[]>(PacketID.PACKET_MOTHERSHIP_EQUIP_RESET_REP, OnMotherShipEquipResetRep);
                break;

            case "ButtonClose":
                HideUpPanel();
                break;

            default:
                break;
        }
    }

    void OnMotherShipEquipUpRep(byte[] bytes)
    {
        // The listener is removed and the pending flag cleared before the reply is checked, so a
        // failed reply also allows a new upgrade request.
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_EQUIP_UPDATE_REP, OnMotherShipEquipUpRep);
        equipUpPending = false;

        MotherShipEquipSkillRep rep = NetService.ProtoDeserialize<MotherShipEquipSkillRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@dev===>OnMotherShipEquipUpRep!!");
            // Points are subtracted on the client using the cost cached when the panel opened, not
            // a value from the reply.
            PlayerData.playerInfo.technologyPoint -= upMotherShipEquipNeedTechPoint;
            // Only this slot and its own bonus label are redrawn; other bonus labels keep the text
            // they already have.
            InitEquipPanelInfo(rep.motherShipEquipInfo, currIndex);


            // The new level, bonus and cost are copied into the ship data, so the next time this
            // slot's panel opens it shows the new cost and level.
            info.equip[currIndex].level = rep.motherShipEquipInfo.level;
            info.equip[currIndex].buffValue = rep.motherShipEquipInfo.buffValue;
            info.equip[currIndex].needTechPoint = rep.motherShipEquipInfo.needTechPoint;

            HideUpPanel();
        }
    }

    void OnMotherShipSkillRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_SKILL_UPDATE_REP, OnMotherShipSkillRep);

        MotherShipEquipSkillRep rep = NetService.ProtoDeserialize<MotherShipEquipSkillRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@dev===>OnMotherShipSkillRep!!");
            // currIndex is set only when an equipment slot is selected, so this redraws the skill
            // slot at the index of the last equipment selection.
            InitSkillPanelInfo(rep.motherShipSkillInfo, currIndex);
            HideUpPanel();
        }
    }

    void OnMotherShipEquipResetRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_MOTHERSHIP_EQUIP_RESET_REP, OnMotherShipEquipResetRep);

        MotherShipEquipSkillRep rep = NetService.ProtoDeserialize<MotherShipEquipSkillRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("@dev===>OnMotherShipEquipResetRep!!");
            // A reset does not change the player's tech points on the client; only the slot and
            // the stored level, bonus and cost are updated from the reply.
            InitEquipPanelInfo(rep.motherShipEquipInfo, currIndex);

            info.equip[currIndex].level = rep.motherShipEquipInfo.level;
            info.equip[currIndex].buffValue = rep.motherShipEquipInfo.buffValue;
            info.equip[currIndex].needTechPoint = rep.motherShipEquipInfo.needTechPoint;

            HideUpPanel();
        }
    }

    void HideUpPanel()
    {
        // Hiding only deactivates the tips panel; the selection fields keep their values until the
        // next slot click.
        upTipsGo.SetActive(false);
    }


    void OnDestroy()
    {
        // Drops the reference to the ship data when the panel is destroyed; a reply handler that
        // is still registered and runs after this would read the null field.
        info = null;
    }
}
