/*
 * Builds a pick list of mother ships for one formation slot and, on confirm, records the choice as
 * a one-ship formation entry. Awake fills the grid from FormationDeployManager's mother ship list
 * and preselects the first ship as nowInfo. ShipClick moves nowInfo to the clicked item by
 * matching its name, which holds the ship ID. BtnOK turns nowInfo into a FormationInfo at slot
 * locIndex, registers it with the manager and refreshes the deploy screen if it exists.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

/// <summary>
/// 选择母舰面板
/// </summary>
public class ChooseMotherShipPanel : MonoBehaviour 
{
    /// <summary>
    /// Slot this panel writes to. It is static, so the caller can set it before the panel opens.
    /// The default of 7 is the last of FormationDeploy's seven slots, which RefurbishLocIndex maps
    /// to locers[6].
    /// </summary>
    public static int locIndex = 7;
    private Transform thisTF;

    private MotherShipInfo nowInfo;
    private GameObject goPrototype;
    private UIGrid grid;
    private Transform tfGrid;

    private List<MotherShipInfo> motherShipInfos;

    void Awake()
    {
        thisTF = this.transform;
        UIEventListener.Get(thisTF.Find("ButtonOK").gameObject).onClick = this.BtnOK;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = this.ButtonClose;

        tfGrid = thisTF.Find("Container/Grid");

        grid = tfGrid.GetComponent<UIGrid>();
        goPrototype = grid.transform.Find("Item").gameObject;

        goPrototype.SetActive(false);

        motherShipInfos = FormationDeployManager.GetMotherShipInfos();

        int count = motherShipInfos.Count;
        // With no mother ships, only the alert is shown and nowInfo stays null, so the OK button
        // then just closes the panel.
        if (count == 0)
        {
            Alert.ShowAlert(LangConfig.GetString("L0012"));
            return;
        }

        MotherShipInfo info;
        GameObject go;
        Transform tf;

        for (int i = 0; i < count; i++)
        {
            info = motherShipInfos[i];
            if (i == 0)
            {
                // The hidden template itself becomes the first item, so no unused clone is left in
                // the grid, and the first ship is the default choice.
                go = goPrototype;
                tf = go.transform;

                nowInfo = info;
            }
            else
            {
                go = GameObject.Instantiate(goPrototype) as GameObject;
                tf = go.transform;
                tf.parent = tfGrid;
                tf.localScale = Vector3.one;
            }

            // Item names hold the ship IDs; ShipClick and tfGrid.Find rely on this to map an item
            // back to its info.
            go.name = info.ID.ToString();
            go.SetActive(true);

            UISprite sprite = tf.Find("Sprite").GetComponent<UISprite>();
            sprite.spriteName = MotherShipConfig.GetPicByID(info.ID);
            UIManager.LoadPicture(sprite,MotherShipConfig.GetPicByID(info.ID),false);
            UIManager.SetUIButtonNormalSprite(tf.GetComponent<UIButton>(), MotherShipConfig.GetPicByID(info.ID));

            tf.Find("LabelName").GetComponent<UILabel>().text = MotherShipConfig.GetNameByID(info.ID);
            tf.Find("LabelCount").GetComponent<UILabel>().text = string.Empty;
            tf.Find("bghit").gameObject.SetActive(false);

            UIEventListener.Get(go).onClick = this.ShipClick;
        }


        grid.repositionNow = true;
    }

    private void ShipClick(GameObject go)
    {
        Debug.Log("ShipClick() " + go.name + " " + nowInfo.ID);
        // Clicking the ship that is already selected changes nothing.
        if (go.name == nowInfo.ID.ToString())
        {
            return;
        }

        Transform tf = tfGrid.Find(nowInfo.ID.ToString());
        tf.Find("bghit").gameObject.SetActive(false);


        // int.Parse succeeds because Awake set every item name from info.ID.
        int id = int.Parse(go.name);
        int count = motherShipInfos.Count;
        for (int i = 0; i < count; i++)
        {
            if (motherShipInfos[i].ID == id)
            {
                nowInfo = motherShipInfos[i];
                tfGrid.Find(nowInfo.ID.ToString()).Find("bghit").gameObject.SetActive(true);

                break;
            }
        }
    }

    /// <summary>
    /// ok按钮
    /// </summary>
    /// <param name="go"></param>
    private void BtnOK(GameObject go)
    {
        if (nowInfo == null)
        {
            this.ButtonClose(null);
            return;
        }

        FormationInfo info = new FormationInfo();
        info.shipID = nowInfo.ID;
        info.shipCount = 1;
        info.loc = ChooseMotherShipPanel.locIndex;

        FormationDeployManager.AddFormationInfo(info);

        if (FormationDeploy.instance != null)
        {
            FormationDeploy.instance.RefurbishLocIndex(locIndex, info);
        }

        UIManager.DeleteUI(this.gameObject);
    }

    private void ButtonClose(GameObject go)
    {
        UIManager.DeleteUI(this.gameObject);
    }
}
