/*
 * Shows a popup describing one ship, chosen by the static shipName that a caller sets before Start
 * runs. Awake hides both child panels. Start hides the main UI and picks the mothership panel when
 * the name contains "mothership", otherwise the warship panel. Each Init method fills its panel
 * from config tables and player data and activates it only at the end. The mothership panel caches
 * six attribute labels and the eight equipment and four skill slots, so the per-slot helpers can
 * write into them. Closing deletes this UI and shows the main UI again, and OnDestroy clears
 * shipName, so every opening must set it anew.
 */
using System;
using UnityEngine;

public class ShipTips : MonoBehaviour
{

    /// <summary>
    /// Selects which stat AttributeValue computes; each member feeds one label on the warship
    /// panel.
    /// </summary>
    enum AttributeType
    {
        atk,
        hp,
        hit,
        dodge,
        crit,
        tough,
    }

    /// <summary>
    /// Cached widgets of one slot button: the picture, its level text and the lock overlay shown
    /// when the slot is empty or locked.
    /// </summary>
    struct IconInfo
    {
        public UISprite icon;
        public UILabel lv;
        public UISprite splock;
    }

    private Transform thisTF;
    private Transform warShipTips;
    private Transform motherShipTips;

    /// <summary>
    /// Must be set before this component starts: either "mothership" followed by a numeric ID, or a
    /// plain numeric warship ID. A null value throws in Start at the Contains call.
    /// </summary>
    public static string shipName = null;

    #region 母舰
    private UILabel sm_AtkLab, sm_HpLab, sm_HitLab, sm_DodgeLab, sm_CritLab, sm_ToughLab;
    private IconInfo[] shipUnit;
    private IconInfo[] shipSkill;
    #endregion

    void Awake()
    {
        thisTF = transform;
        warShipTips = thisTF.Find("OwnShipTips");
        // Both panels begin hidden; only the one chosen in Start is activated, at the end of its
        // Init method.
        warShipTips.gameObject.SetActive(false);
        motherShipTips = thisTF.Find("MotherShipTips");
        motherShipTips.gameObject.SetActive(false);
    }

    void Start()
    {
        // Paired with ShowUIs in OnBtnClose, which restores the main UI when the popup closes.
        MainUi.instance.HideUIs();
        Debug.Log("ShipTips: " + shipName);
        if (shipName.Contains("mothership"))
        {
            InitMotherShipPage();
        }
        else
        {
            InitWarShipPage();
        }
    }

    void InitMotherShipPage()
    {
        UIEventListener.Get(motherShipTips.Find("ButtonClose").gameObject).onClick = OnBtnClose;

        // The prefix "mothership" is ten characters long, so Substring(10) keeps the trailing
        // number: "mothership3" gives id 3. int.Parse throws if the remainder is not a plain
        // integer.
        int id = int.Parse(shipName.Substring(10));
        //读表
        UIManager.LoadPicture(motherShipTips.Find("shipicon").GetComponent<UISprite>(), MotherShipConfig.GetPicByID(id), true);
        motherShipTips.Find("shipname").GetComponent<UILabel>().text = MotherShipConfig.GetNameByID(id);
        motherShipTips.Find("LabelDescription").GetComponent<UILabel>().text = MotherShipConfig.GetDialogByID(id);

        Transform attrParent = motherShipTips.Find("attr");
        sm_AtkLab = attrParent.Find("LabelAtk").GetComponent<UILabel>();
        sm_HpLab = attrParent.Find("LabelHP").GetComponent<UILabel>();
        sm_HitLab = attrParent.Find("hit").GetComponent<UILabel>();
        sm_DodgeLab = attrParent.Find("dodge").GetComponent<UILabel>();
        sm_CritLab = attrParent.Find("crit").GetComponent<UILabel>();
        sm_ToughLab = attrParent.Find("tough").GetComponent<UILabel>();

        // Defaults for stats that no unlocked equipment boosts. InitEquipPanelInfo overwrites
        // single labels later in this method, so these must be set before the slot loops.
        sm_AtkLab.text = "+0";
        sm_HpLab.text = "+0";
        sm_HitLab.text = "+0%";
        sm_DodgeLab.text = "+0%";
        sm_CritLab.text = "+0%";
        sm_ToughLab.text = "+0%";

        // The slot counts fix which children are looked up: Button0 to Button7 under shipunit and
        // Button0 to Button3 under shipskill. A missing child makes GetComponent throw.
        shipUnit = new IconInfo[8];
        shipSkill = new IconInfo[4];

        int equipCount = shipUnit.Length;
        attrParent = motherShipTips.Find("shipunit");
        for (int i = 0; i < equipCount; i++)
        {
            //图标
            shipUnit[i].icon = attrParent.Find("Button" + i.ToString() + "/icon").GetComponent<UISprite>();
            //等级文本
            shipUnit[i].lv = attrParent.Find("Button" + i.ToString() + "/lv").GetComponent<UILabel>();
            //锁
            shipUnit[i].splock = attrParent.Find("Button" + i.ToString() + "/lock").GetComponent<UISprite>();

        }

        equipCount = shipSkill.Length;
        attrParent = motherShipTips.Find("shipskill");
        for (int i = 0; i < equipCount; i++)
        {
            //图标
            shipSkill[i].icon = attrParent.Find("Button" + i.ToString() + "/icon").GetComponent<UISprite>();
            //等级文本
            shipSkill[i].lv = attrParent.Find("Button" + i.ToString() + "/lv").GetComponent<UILabel>();
            //锁
            shipSkill[i].splock = attrParent.Find("Button" + i.ToString() + "/lock").GetComponent<UISprite>();

        }

        pb.MotherShipInfo info = MothershipTimeManager.GetMotherShipInfoByID(id);

        //加载装备界面
        int arrayLen = shipUnit.Length;
        int tempLen = info.equip.Count;
        // Every slot is refreshed. Slots beyond the server's equipment list get null and are drawn
        // empty and locked: with 3 entries, slots 0 to 2 show them and slots 3 to 7 are empty.
        // Entries past the eighth are not shown.
        for (int i = 0; i < arrayLen; i++)
        {
            if (i < tempLen)
            {
                InitEquipPanelInfo(info.equip[i], i);
            }
            else
            {
                InitEquipPanelInfo(null, i);
            }
        }

        //加载技能页面
        arrayLen = shipSkill.Length;
        tempLen = info.skill.Count;
        // Same padding for the four skill slots; a list of 6 skills shows only the first 4.
        for (int i = 0; i < arrayLen; i++)
        {

            if (i < tempLen)
            {

                InitSkillPanelInfo(info.skill[i], i);
            }
            else
            {
                InitSkillPanelInfo(null, i);
            }
        }

        // Shown only after every label and slot has been filled.
        motherShipTips.gameObject.SetActive(true);
    }

    /// <summary>
    /// Draws one equipment slot and, for unlocked equipment, writes its bonus into the attribute
    /// label picked by the equipment ID. A null entry is an empty slot with no picture, no level
    /// and the lock shown.
    /// </summary>
    void InitEquipPanelInfo(pb.MotherShipEquipInfo info, int i)
    {
        if (info == null)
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
                // IDs 1 and 2 give flat bonuses, 3 to 6 give percentages. Each case replaces the
                // label text rather than adding to it, so if two unlocked items share an ID the
                // later slot's value is shown. Any other ID changes no label.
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
                shipUnit[i].lv.text = "LV." + info.level;
                shipUnit[i].splock.enabled = false;
            }
            else
            {
                // Locked equipment still shows its picture and level, but grayed and under the
                // lock.
                UIManager.LoadPicture(shipUnit[i].icon, MotherShipEquipConfig.GetPicByID(info.ID), false);
                UIManager.SetPictureColorToGray(shipUnit[i].icon);
                shipUnit[i].lv.text = "LV." + info.level;
                shipUnit[i].splock.enabled = true;
            }
        }

    }

    /// <summary>
    /// Draws one skill slot. Skills never show a level, so the text is cleared first for all three
    /// cases: empty, unlocked and locked.
    /// </summary>
    void InitSkillPanelInfo(pb.MotherShipSkillInfo info, int i)
    {
        shipSkill[i].lv.text = string.Empty;
        if (info == null)
        {
            UIManager.LoadPicture(shipSkill[i].icon, string.Empty, true);
            UIManager.SetPictureColorToGray(shipSkill[i].icon);
            shipSkill[i].splock.enabled = true;
        }
        else
        {
            if (info.isUnlocked)
            {
                Debug.Log("mother ship skill id---------------" + info.ID);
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

    void InitWarShipPage()
    {
        UIEventListener.Get(warShipTips.Find("ButtonClose").gameObject).onClick = OnBtnClose;

        // Warship names are the bare ID, so the whole name is parsed.
        int id = int.Parse(shipName);
        //读表
        UIManager.LoadPicture(warShipTips.Find("Item").GetComponent<UISprite>(), OwnShipConfig.GetPicByID(id), true);
        // The title appends how many of this ship the player owns, for example "name ×12".
        warShipTips.Find("LabelName").GetComponent<UILabel>().text = OwnShipConfig.GetNameByID(id) + " ×" + ShipUpTimeManager.GetShipNumByID(id);
        warShipTips.Find("LabelDescription").GetComponent<UILabel>().text = ModelShipConfig.GetIntroductionByID(id);

        Transform attrParent = warShipTips.Find("attr");
        attrParent.Find("LabelAtk").GetComponent<UILabel>().text = AttributeValue(AttributeType.atk, id);
        attrParent.Find("LabelHP").GetComponent<UILabel>().text = AttributeValue(AttributeType.hp, id);
        attrParent.Find("hit").GetComponent<UILabel>().text = AttributeValue(AttributeType.hit, id);
        attrParent.Find("dodge").GetComponent<UILabel>().text = AttributeValue(AttributeType.dodge, id);
        attrParent.Find("crit").GetComponent<UILabel>().text = AttributeValue(AttributeType.crit, id);
        attrParent.Find("tough").GetComponent<UILabel>().text = AttributeValue(AttributeType.tough, id);

        warShipTips.gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds the text for one stat: the base value from OwnShipConfig, plus a green bonus in NGUI
    /// color markup "[00ff00]+n[-]" when the bonus is not zero. An unlisted type returns an empty
    /// string.
    /// </summary>
    string AttributeValue(AttributeType type, int id)
    {
        string value = string.Empty;
        int initValue = 0, rateValue = 0;

        switch (type)
        {
            case AttributeType.atk:         //攻击
                initValue = OwnShipConfig.GetATKByID(id);
                // Attack bonus is a percentage of the base: one percent per level of the player
                // skill and one per level of the technology whose IDs the config gives for this
                // ship. Base 200 with skill level 5 and tech level 3 gives 200 × 0.08 = 16, shown
                // as "200[00ff00]+16[-]". Convert.ToInt32 rounds halves to even.
                rateValue = Convert.ToInt32(initValue * (0.01f * GetPlayerSkillLvByID(OwnShipConfig.GetPATKByID(id)) + 0.01f * GetTechLvByID(OwnShipConfig.GetSATKByID(id))));
                if (0 == rateValue)
                {
                    value = initValue.ToString();
                }
                else
                {
                    value = string.Format("{0}[00ff00]+{1}[-]", initValue, rateValue);
                }
                break;
            case AttributeType.hp:          //生命
                initValue = OwnShipConfig.GetHpByID(id);
                // Same rule for HP, using the HP skill and technology IDs the config gives for
                // this ship.
                rateValue = Convert.ToInt32(initValue * (0.01f * GetPlayerSkillLvByID(OwnShipConfig.GetPHPByID(id)) + 0.01f * GetTechLvByID(OwnShipConfig.GetSHPByID(id))));
                if (0 == rateValue)
                {
                    value = initValue.ToString();
                }
                else
                {
                    value = string.Format("{0}[00ff00]+{1}[-]", initValue, rateValue);
                }
                break;
            case AttributeType.hit:         //命中
                initValue = OwnShipConfig.GetHitByID(id);
                // Percent stats add the level of a fixed player skill (IDs 1 to 4 for hit, dodge,
                // crit and tough) directly as percentage points: hit 10 with level 2 shows
                // "10%[00ff00]+2%[-]". A level of 0 leaves only the base.
                rateValue = GetPlayerSkillLvByID(1);
                if (0 == rateValue)
                {
                    value = initValue + "%";
                }
                else
                {
                    value = string.Format("{0}%[00ff00]+{1}%[-]", initValue, rateValue);
                }
                break;
            case AttributeType.dodge:       //闪避
                initValue = OwnShipConfig.GetDodgeByID(id);
                rateValue = GetPlayerSkillLvByID(2);
                if (0 == rateValue)
                {
                    value = initValue + "%";
                }
                else
                {
                    value = string.Format("{0}%[00ff00]+{1}%[-]", initValue, rateValue);
                }
                break;
            case AttributeType.crit:        //暴击
                initValue = OwnShipConfig.GetCritByID(id);
                rateValue = GetPlayerSkillLvByID(3);
                if (0 == rateValue)
                {
                    value = initValue + "%";
                }
                else
                {
                    value = string.Format("{0}%[00ff00]+{1}%[-]", initValue, rateValue);
                }
                break;
            case AttributeType.tough:       //坚韧
                initValue = OwnShipConfig.GetToughByID(id);
                rateValue = GetPlayerSkillLvByID(4);
                if (0 == rateValue)
                {
                    value = initValue + "%";
                }
                else
                {
                    value = string.Format("{0}%[00ff00]+{1}%[-]", initValue, rateValue);
                }
                break;
            default:
                break;
        }
        return value;
    }

    /// <summary>
    /// Linear search of the player's skills. It returns the level of the first entry with this ID,
    /// or 0 when the player lacks the skill, which removes that part of the bonus.
    /// </summary>
    int GetPlayerSkillLvByID(int id)
    {
        for (int index = PlayerData.playerInfo.playerSkillInfo.Count, i = 0; i < index; i++)
        {
            if (id == PlayerData.playerInfo.playerSkillInfo[i].ID)
            {
                return PlayerData.playerInfo.playerSkillInfo[i].level;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same search over the technology list; 0 when the ID is not found.
    /// </summary>
    int GetTechLvByID(int id)
    {
        for (int index = PlayerData.playerInfo.techInProduc.technologyInfos.Count, i = 0; i < index; i++)
        {

            if (id == PlayerData.playerInfo.techInProduc.technologyInfos[i].ID)
            {
                return PlayerData.playerInfo.techInProduc.technologyInfos[i].level;
            }
        }
        return 0;
    }

    void OnBtnClose(GameObject go)
    {
        UIManager.DeleteUI(gameObject);
        MainUi.instance.ShowUIs();
    }

    void OnDestroy()
    {
        // Clearing the static name forces the next opener to set it. The slot arrays are rebuilt
        // on every mothership page init.
        shipName = null;
        shipUnit = null;
        shipSkill = null;
    }
}
