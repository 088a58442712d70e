/*
 * Shows the VIP privilege page: the first-recharge rewards block and, for one VIP level at a time,
 * up to six description lines that the arrow buttons page through. Its buy button switches to the
 * pay tab through togPay, which VipPanel assigns right after adding this component.
 */
using UnityEngine;

public class SummarizePage : MonoBehaviour
{
    /// <summary>
    /// Toggle of the pay tab, set by VipPanel; OnBtnPay turns it on.
    /// </summary>
    public UIToggle togPay;
    Transform thisTF;
    GameObject btnL;
    GameObject btnR;
    GameObject rewards;

    Transform vipright;
    /// <summary>
    /// Original local position of the privilege block, saved in Awake so Init always offsets from
    /// it and repeated calls do not stack the shift.
    /// </summary>
    Vector3 rightPos;
    UILabel viplv;
    UILabel[] content;
    int currVipLv;

    private void Awake()
    {
        this.thisTF = base.transform;
        this.btnL = this.thisTF.Find("ButtonL").gameObject;
        this.btnR = this.thisTF.Find("ButtonR").gameObject;
        this.rewards = this.thisTF.Find("rewards").gameObject;
        this.vipright = this.thisTF.Find("right");
        this.rightPos = this.vipright.localPosition;
        this.viplv = this.vipright.Find("VipLv").GetComponent<UILabel>();
        this.content = new UILabel[6];
        for (int i = 0; i < 6; i++)
        {
            this.content[i] = this.vipright.Find(i.ToString()).GetComponent<UILabel>();
        }
        UIEventListener.Get(this.btnL).onClick = new UIEventListener.VoidDelegate(this.OnPageTurn);
        UIEventListener.Get(this.btnR).onClick = new UIEventListener.VoidDelegate(this.OnPageTurn);
        UIEventListener.Get(this.thisTF.Find("ButtonOK").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtnPay);
    }

    private void Start()
    {
        // Paging starts at level 0 here, unlike the quota page, which starts at 1.
        this.currVipLv = 0;
        this.Init();
        this.ShowVipRight();
    }

    /// <summary>
    /// Public so VipPanel can refresh after a first recharge. Once rewards are received, the block
    /// is hidden and the privilege area moves up 150 units into its space.
    /// </summary>
    public void Init()
    {
        if (PlayerData.playerInfo.recharges.received)
        {
            this.rewards.SetActive(false);
            this.vipright.localPosition = new Vector3(this.rightPos.x, this.rightPos.y + 150f, this.rightPos.z);
            return;
        }
        this.InitFirstPayRewards(this.rewards.transform);
    }

    private void InitFirstPayRewards(Transform tf)
    {
        Transform item = null;
        int count = PlayerData.playerInfo.recharges.rewards.Count;
        // There are six fixed slots named "0" to "5"; only the first count get a picture and an
        // "X" amount, and the rest are left as they are.
        for (int i = 0; i < 6; i++)
        {
            item = tf.Find(i.ToString());
            if (i < count)
            {
                UIManager.LoadPicture(item.GetComponent<UISprite>(), ItemConfig.GetPicByID((int)PlayerData.playerInfo.recharges.rewards[i].ID), false);
                item.Find("Label").GetComponent<UILabel>().text = "X" + PlayerData.playerInfo.recharges.rewards[i].count;
            }
        }
    }

    private void ShowVipRight()
    {
        this.btnL.SetActive(false);
        this.btnR.SetActive(false);
        if (this.currVipLv > 0)
        {
            this.btnL.SetActive(true);
        }
        // The right arrow hides at the last index; for example, with 11 ids it hides at level 10.
        if (this.currVipLv < VipConfig.ids.Count - 1)
        {
            this.btnR.SetActive(true);
        }
        this.viplv.text = "VIP " + this.currVipLv.ToString();
        string[] dialogs = VipConfig.GetDialogByID(this.currVipLv);
        int dialogCount = dialogs.Length;
        // Lines beyond the six labels are not shown, and labels without a line are hidden so a
        // shorter level does not keep text from a longer one.
        for (int i = 0; i < 6; i++)
        {
            if (i < dialogCount)
            {
                this.content[i].text = dialogs[i];
                this.content[i].gameObject.SetActive(true);
            }
            else
            {
                this.content[i].gameObject.SetActive(false);
            }
        }
    }

    private void OnPageTurn(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonL":
                this.currVipLv--;
                break;
            case "ButtonR":
                this.currVipLv++;
                break;
        }
        this.ShowVipRight();
    }

    /// <summary>
    /// Turning on the pay tab toggle lets the tab group switch to the pay page.
    /// </summary>
    private void OnBtnPay(GameObject go)
    {
        this.togPay.value = true;
    }
}
