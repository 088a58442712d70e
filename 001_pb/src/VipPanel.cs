/*
 * Runs the VIP screen: a header with the current level, next level and experience bar, plus three
 * tabs (summary, pay, quota) whose pages it adds as components in Awake. It also handles
 * navigation to help or back to the main city. It publishes itself in the static instance so other
 * code can call UpdateVipInfo and IsFirstRecharge to refresh the header and pages.
 */
using System;
using UnityEngine;

public class VipPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null while the panel is not open.
    /// </summary>
    public static VipPanel instance = null;
    /// <summary>
    /// Set by callers before opening so the panel lands on the pay tab; Start reads it and clears
    /// it.
    /// </summary>
    public static bool isPay;
    private Transform thisTF;
    private UILabel lviplv;
    private UILabel rviplv;
    private UILabel vipexp;
    private UISlider progress;
    private UIToggle togSummarize;
    private UIToggle togPay;
    private UIToggle togQuota;
    private SummarizePage sp;
    private PayPage pp;
    private QuotaPage qp;

    private void Awake()
    {
        this.thisTF = base.transform;
        UIEventListener.Get(this.thisTF.Find("AnchorTL/Button").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtnHelp);
        UIEventListener.Get(this.thisTF.Find("AnchorTR/Button").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtnClose);
        Transform tf = this.thisTF.Find("CurrVipInfo");
        this.lviplv = tf.Find("Lviplv").GetComponent<UILabel>();
        this.rviplv = tf.Find("Rviplv").GetComponent<UILabel>();
        this.vipexp = tf.Find("exp").GetComponent<UILabel>();
        this.progress = tf.Find("Progress Bar").GetComponent<UISlider>();
        // One delegate is shared by all three tab toggles.
        EventDelegate eventDelegate = new EventDelegate(new EventDelegate.Callback(this.OnToggleChange));
        tf = this.thisTF.Find("bg/tog");
        this.togSummarize = tf.Find("Summarize").GetComponent<UIToggle>();
        this.togSummarize.onChange.Add(eventDelegate);
        this.togPay = tf.Find("Pay").GetComponent<UIToggle>();
        this.togPay.onChange.Add(eventDelegate);
        this.togQuota = tf.Find("Quota").GetComponent<UIToggle>();
        this.togQuota.onChange.Add(eventDelegate);
        // AddComponent runs the page's Awake right away, so togPay is assigned after that Awake
        // but before the page's Start.
        this.sp = this.thisTF.Find("SummarizePage").gameObject.AddComponent<SummarizePage>();
        this.sp.togPay = this.togPay;
        this.pp = this.thisTF.Find("PayPage").gameObject.AddComponent<PayPage>();
        this.qp = this.thisTF.Find("QuotaPage").gameObject.AddComponent<QuotaPage>();
        VipPanel.instance = this;
    }

    private void Start()
    {
        // Only the opening page is animated: the pay page if isPay was set, otherwise the summary
        // page.
        if (VipPanel.isPay)
        {
            VipPanel.isPay = false;
            this.togPay.value = true;
            // Vector3.zero times 0.3 is still zero, so the page scales up from nothing to its set
            // size over 0.5 seconds; bg and CurrVipInfo below use the same tween.
            iTween.ScaleFrom(this.thisTF.Find("PayPage").gameObject, iTween.Hash(
                new object[]
                {
                    "scale",
                    Vector3.zero * 0.3f,
                    "time",
                    0.5f,
                    "easetype",
                    iTween.EaseType.easeInOutQuart
                }));
        }
        else
        {
            iTween.ScaleFrom(this.thisTF.Find("SummarizePage").gameObject, iTween.Hash(
                new object[]
                {
                    "scale",
                    Vector3.zero * 0.3f,
                    "time",
                    0.5f,
                    "easetype",
                    iTween.EaseType.easeInOutQuart
                }));
        }
        // Background and header animate together with the chosen page.
        iTween.ScaleFrom(this.thisTF.Find("bg").gameObject, iTween.Hash(
            new object[]
                {
                    "scale",
                    Vector3.zero * 0.3f,
                    "time",
                    0.5f,
                    "easetype",
                    iTween.EaseType.easeInOutQuart
                }));
        iTween.ScaleFrom(this.thisTF.Find("CurrVipInfo").gameObject, iTween.Hash(
            new object[]
                {
                    "scale",
                    Vector3.zero * 0.3f,
                    "time",
                    0.5f,
                    "easetype",
                    iTween.EaseType.easeInOutQuart
                }));
        this.CurrVipInfo();
    }

    private void CurrVipInfo()
    {
        this.lviplv.text = "VIP " + PlayerData.playerInfo.vipLevel.ToString();
        // The right label shows the next level; for example, VIP 3 shows VIP 4.
        this.rviplv.text = "VIP " + (PlayerData.playerInfo.vipLevel + 1).ToString();
        this.vipexp.text = PlayerData.playerInfo.vipExp + "/" + PlayerData.playerInfo.vipExpLimit;
        // Fill is experience over the limit; for example, 300 of 1200 gives 0.25.
        this.progress.value = Convert.ToSingle(PlayerData.playerInfo.vipExp) / (float)PlayerData.playerInfo.vipExpLimit;
    }

    /// <summary>
    /// Refreshes the header and re-checks the quota buy button after VIP data changes.
    /// </summary>
    public void UpdateVipInfo()
    {
        this.CurrVipInfo();
        this.qp.CheckVipLv();
    }

    /// <summary>
    /// Lets both pages hide or fill the first-recharge rewards once that state changes.
    /// </summary>
    public void IsFirstRecharge()
    {
        this.sp.Init();
        this.pp.Init();
    }

    private void OnToggleChange()
    {
    }

    private void OnBtnHelp(GameObject go)
    {
        // Tells the help scene which screen it came from before loading it.
        HelpPanel.enterScenes = SceneManager.Scenes.Vip;
        SceneManager.LoadToScene(SceneManager.Scenes.Help);
    }

    private void OnBtnClose(GameObject go)
    {
        SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
    }

    private void OnDestroy()
    {
        VipPanel.instance = null;
    }
}
