/*
 * Lets the player pick one of the remaining war ships and a count for one formation slot, then
 * stores the choice as a formation entry. Awake builds the grid the same way as the mother ship
 * panel and preselects the first ship. It then calls Refurbish, which highlights the selected
 * item, sets maxNum to the ship's count capped by PlayerData.GetMaxTroops and starts currNum at
 * that maximum. The scroll bar and the minus and plus buttons all change currNum and keep the bar,
 * the count label and the item's "current/owned" label in step. BtnOK writes the ship ID, currNum
 * and locIndex into a FormationInfo and registers it.
 */
using UnityEngine;
using System.Collections.Generic;
using pb;

/// <summary>
/// 选择飞机面板
/// </summary>
public class ChooseShipPanel : MonoBehaviour 
{
    /// <summary>
    /// Slot this panel writes to, set by the caller before the panel opens.
    /// </summary>
    public static int locIndex = 0;
    private Transform thisTF;

    private UIScrollBar scrollbar;
    private WarShipInfo nowInfo;
    /// <summary>
    /// Count chosen for the selected ship; the buttons keep it within 1..maxNum, and the scroll bar
    /// can also set it to 0.
    /// </summary>
    private int currNum;
    private int maxNum;

    private GameObject goPrototype;
    private UIGrid grid;
    private Transform tfGrid;

    private List<WarShipInfo> warShipsIsHave;
    private UILabel labelMaxCount;
    private UILabel LabelCount;
    private UILabel labShipNum;

    void Awake()
    {
        thisTF = this.transform;
        labelMaxCount = thisTF.Find("LabelMaxCount").GetComponent<UILabel>();

        UIEventListener.Get(thisTF.Find("ButtonMinus").gameObject).onClick = this.ShipSwitch;
        UIEventListener.Get(thisTF.Find("ButtonPlus").gameObject).onClick = this.ShipSwitch;
        UIEventListener.Get(thisTF.Find("ButtonOK").gameObject).onClick = this.BtnOK;
        UIEventListener.Get(thisTF.Find("ButtonClose").gameObject).onClick = this.ButtonClose;

        EventDelegate ed = new EventDelegate(OnScrollBarChange);
        
        scrollbar = thisTF.Find("NumScrollBar").GetComponent<UIScrollBar>();
        LabelCount = scrollbar.transform.Find("LabelCount").GetComponent<UILabel>();

        scrollbar.onChange.Add(ed);

        tfGrid = thisTF.Find("Container/Grid");

        grid = tfGrid.GetComponent<UIGrid>();
        goPrototype = grid.transform.Find("Item").gameObject;

        goPrototype.SetActive(false);

        warShipsIsHave = FormationDeployManager.GetRemainShips();

        int count = warShipsIsHave.Count;
        if (count == 0)
        {
            Alert.ShowAlert(LangConfig.GetString("L0012"));
            return;
        }

        WarShipInfo info;
        GameObject go;
        Transform tf;

        for (int i = 0; i < count; i++)
        {
            info = warShipsIsHave[i];
            if (i == 0)
            {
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

            go.name = info.ID.ToString();
            go.SetActive(true);
            
			UISprite sprite = tf.Find("Sprite").GetComponent<UISprite>();
			sprite.spriteName = OwnShipConfig.GetPicByID(info.ID);
			UIManager.LoadPicture(sprite,OwnShipConfig.GetPicByID(info.ID),false);
			UIManager.SetUIButtonNormalSprite(tf.GetComponent<UIButton>(), OwnShipConfig.GetPicByID(info.ID));

            tf.Find("LabelName").GetComponent<UILabel>().text = OwnShipConfig.GetNameByID(info.ID);
            tf.Find("LabelCount").GetComponent<UILabel>().text = info.count.ToString();
            tf.Find("bg").gameObject.SetActive(true);
            tf.Find("bghit").gameObject.SetActive(false);

            UIEventListener.Get(go).onClick = this.ShipClick;
        }

        grid.repositionNow = true;
		// Reached only when at least one ship was listed, so nowInfo is already set to the first
		// ship.
		Refurbish ();
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void Refurbish()
    {
        // Refurbish runs only after the loop has set nowInfo, so the null branch does not apply
        // here.
        if (nowInfo == null)
        {
            goPrototype.SetActive(false);
            return;
        }
        Transform tf = tfGrid.Find(nowInfo.ID.ToString());
        tf.Find("bg").gameObject.SetActive(false);
        tf.Find("bghit").gameObject.SetActive(true);

        labShipNum = tf.Find("LabelCount").GetComponent<UILabel>();

        // Example: with 12 ships owned and a troop limit of 10, maxNum is 10, currNum is 10, the
        // bar is at 1.0 and the item label reads "10/12".
        maxNum = nowInfo.count;
        if (maxNum > PlayerData.GetMaxTroops())
        {
            maxNum = PlayerData.GetMaxTroops();
        }

        currNum = maxNum;

        // A zero maximum would make the division below divide by zero, so the bar is pinned at its
        // end instead.
        if (maxNum == 0)
        {
            scrollbar.value = 1;
        }
        else
        {
            // Multiplying by 1f forces a float division. Because currNum equals maxNum here, the
            // bar starts at 1.
            scrollbar.value = currNum / (maxNum * 1f);
        }

        LabelCount.text = currNum.ToString();

        labelMaxCount.text = maxNum.ToString();

        labShipNum.text = currNum.ToString() + "/" + nowInfo.count.ToString();
        Debug.Log("currNum=" + currNum + " maxNum=" + maxNum);
    }

    /// <summary>
    /// 点击了飞机
    /// </summary>
    /// <param name="go"></param>
    private void ShipClick(GameObject go)
    {
        Debug.Log("ShipClick() " + go.name + " " + nowInfo.ID);
        if (go.name == nowInfo.ID.ToString())
        {
            return;
        }
        Transform tf = tfGrid.Find(nowInfo.ID.ToString());
        tf.Find("bg").gameObject.SetActive(true);
        tf.Find("bghit").gameObject.SetActive(false);
        // Resets the item being left back to the owned count alone, without the "current/" prefix.
        labShipNum.text = nowInfo.count.ToString();

        int id = int.Parse(go.name);
        int count = warShipsIsHave.Count;
        for (int i = 0; i < count; i++)
        {
            if (warShipsIsHave[i].ID == id)
            {
                nowInfo = warShipsIsHave[i];
                break;
            }
        }

        currNum = maxNum;

        // Refurbish recomputes maxNum and currNum for the newly selected ship and moves the
        // highlight to it.
        Refurbish();
    }


    /// <summary>
    /// 滚动条变化
    /// </summary>
    private void OnScrollBarChange()
    {
        // When no ship count is available, the label shows 0 and the bar returns to its end.
        if (maxNum == 0)
        {
            LabelCount.text = "0";
            scrollbar.value = 1;
            return;
        }

        Debug.Log("OnScrollBarChange() scrollbar.value * maxNum=" + scrollbar.value * maxNum);

        // Convert.ToInt32 rounds to the nearest whole number and rounds halves to even. With
        // maxNum 10, a bar value of 0.26 gives 2.6, which becomes 3; a value of 0.25 gives 2.5,
        // which becomes 2.
        currNum = System.Convert.ToInt32(scrollbar.value * maxNum);

        LabelCount.text = currNum.ToString();
        labShipNum.text = currNum.ToString() + "/" + nowInfo.count.ToString();

        Debug.Log("@ currNum=" + currNum + " maxNum=" + maxNum);
    }

    /// <summary>
    /// 飞机数量改变
    /// </summary>
    /// <param name="go"></param>
    private  void ShipSwitch(GameObject go)
    {
        switch (go.name)
        {
            //飞机数量减
            case "ButtonMinus":
                // The minus button stops at 1, so only the scroll bar can bring the count to 0.
                if (currNum > 1)
                {
                    currNum--;

                    // Keeps the bar position at currNum/maxNum; for example, 3 of 10 puts it at
                    // 0.3.
                    scrollbar.value = currNum / (maxNum * 1f);

                    LabelCount.text = currNum.ToString();
                    labShipNum.text = currNum.ToString() + "/" + nowInfo.count.ToString();
                }
                break;
            case "ButtonPlus":
                //不能大于拥有的数量
                if (currNum < maxNum)
                {
                    currNum++;

                    scrollbar.value = currNum / (maxNum * 1f);

                    LabelCount.text = currNum.ToString();
                    labShipNum.text = currNum.ToString() + "/" + nowInfo.count.ToString();
                }
                break;
        }
    }

    /// <summary>
    /// ok按钮
    /// </summary>
    /// <param name="go"></param>
    private void BtnOK(GameObject go)
    {
        // A count of zero closes the panel without adding any formation entry.
        if (currNum == 0)
        {
            ButtonClose(null);
            return;
        }

        FormationInfo info = new FormationInfo();
        info.shipID = nowInfo.ID;
        info.shipCount = currNum;
        Debug.Log("currNum=" + currNum);
        Debug.Log("info.shipCount=" + info.shipCount);
        // The slot comes from the static locIndex set before the panel opened.
        info.loc = ChooseShipPanel.locIndex;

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
