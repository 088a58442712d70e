/*
 * Drives the guild home page for a player who is already in a guild. Awake looks up the labels and
 * buttons under HomePage once and adds a GuildMemberPage to MemberPage. Init then fills the labels
 * from GuildManager.GuildInfo, picks which action buttons show from the player's job, and passes
 * GuildManager.MemberInfos to the member page. The dismiss and notice popups are built the first
 * time they open and are toggled by their buttons. Each server action sends a request and
 * registers a reply handler with Messenger; the handler unregisters itself before reading a
 * pb.CommonRep.
 */
using UnityEngine;

public class JoinGuildAfter : MonoBehaviour
{
    private UILabel guildName;
    private UILabel guildLv;
    private UILabel guildMemNum;
    private UILabel guildRank;
    private UILabel guildChairman;
    private UILabel guildCombatPower;
    private UILabel guildAim;
    private GameObject btnMail;
    private GameObject btnExit;
    private GameObject btnDismiss;
    private GameObject btnNotice;
    private GameObject dismissTips;
    /// <summary>
    /// Set the first time the dismiss popup opens; a null value is what tells SetDismissTips to run
    /// InitDismissTips.
    /// </summary>
    private UIInput keyword;
    private GameObject noticeTips;
    /// <summary>
    /// Like keyword, this stays null until the notice popup first opens; SetNoticeTips uses it as
    /// the setup flag, and InitNoticeTips assigns it together with introduction.
    /// </summary>
    private UIInput announcement;
    private UIInput introduction;
    /// <summary>
    /// Added in Awake, so it exists before any Init call passes member data to it.
    /// </summary>
    private GuildMemberPage gmp;

    void Awake()
    {
        Transform transform = base.transform;
        Transform homePage = transform.Find("HomePage");
        guildName = homePage.Find("Name").GetComponent<UILabel>();
        guildMemNum = homePage.Find("MemNum").GetComponent<UILabel>();
        guildRank = homePage.Find("Rank").GetComponent<UILabel>();
        guildChairman = homePage.Find("Chairman").GetComponent<UILabel>();
        guildCombatPower = homePage.Find("TotalForce").GetComponent<UILabel>();
        guildAim = homePage.Find("LabelDescription").GetComponent<UILabel>();

        UIEventListener.Get(homePage.Find("Button1").gameObject).onClick = OnHomeBottonClick;
        UIEventListener.Get(homePage.Find("Button2").gameObject).onClick = OnHomeBottonClick;
        UIEventListener.Get(homePage.Find("Button3").gameObject).onClick = OnHomeBottonClick;

        btnMail = homePage.Find("Mail").gameObject;
        btnExit = homePage.Find("Exit").gameObject;
        btnDismiss = homePage.Find("Dismiss").gameObject;
        btnNotice = homePage.Find("Notice").gameObject;
        UIEventListener.Get(btnNotice).onClick = OnGuildNoticeClick;
        UIEventListener.Get(btnExit).onClick = OnExitGuild;
        UIEventListener.Get(btnDismiss).onClick = OnDismissGuild;
        UIEventListener.Get(btnMail).onClick = OnGuildMail;

        dismissTips = homePage.Find("DismissTips").gameObject;
        noticeTips = homePage.Find("NoticesetTips").gameObject;

        gmp = transform.Find("MemberPage").gameObject.AddComponent<GuildMemberPage>();
    }
    /// <summary>
    /// Needs Awake to have run first, because it writes to the labels and to gmp found there.
    /// </summary>
    public void Init()
    {
        Debug.Log("JoinGuildAfter");
        InitGuildInfo(GuildManager.GuildInfo);
        gmp.InitGuildMember(GuildManager.MemberInfos);
    }
    private void InitGuildInfo(pb.GuildInfo info)
    {
        guildName.text = info.name;
        // Shown as members over limit, for example 18/30.
        guildMemNum.text = info.memnum + "/" + info.memlimit;
        guildRank.text = info.rank.ToString();
        guildChairman.text = info.chairman;
        guildCombatPower.text = info.combatPower.ToString();
        guildAim.text = info.aim;

        // A negative job makes GuildManager refresh the player's job before the button choice
        // below.
        if (GuildManager.myGuildJob < 0)
        {
            GuildManager.GetMyJobAndEliteCount();
        }

        // Each known job gets a fixed button set: deacon_Job sees dismiss, mail and notice but not
        // exit; elite_Job sees mail and exit; leaguer_Job sees exit only. A job that matches none
        // of the three leaves the buttons as they were.
        if (GuildManager.myGuildJob == GuildManager.deacon_Job)
        {
            btnDismiss.SetActive(true);
            btnMail.SetActive(true);
            btnExit.SetActive(false);
            btnNotice.SetActive(true);
        }
        else if (GuildManager.myGuildJob == GuildManager.elite_Job)
        {
            btnDismiss.SetActive(false);
            btnMail.SetActive(true);
            btnExit.SetActive(true);
            btnNotice.SetActive(false);
        }
        else if (GuildManager.myGuildJob == GuildManager.leaguer_Job)
        {
            btnDismiss.SetActive(false);
            btnMail.SetActive(false);
            btnExit.SetActive(true);
            btnNotice.SetActive(false);
        }
    }
    private void OnHomeBottonClick(GameObject go)
    {
        switch (go.name)
        {
            case "Button1":
                break;
            case "Button2":
                break;
            case "Button3":
                break;
        }
    }
    private void OnDismissGuild(GameObject go)
    {
        SetDismissTips();
    }
    /// <summary>
    /// Toggles the popup, so a second press closes it. The child lookups and click wiring run only
    /// on the first opening.
    /// </summary>
    private void SetDismissTips()
    {
        if (dismissTips.activeSelf == true)
        {
            dismissTips.SetActive(false);
            return;
        }
        if (null == keyword)
        {
            InitDismissTips();
        }
        dismissTips.SetActive(true);
    }
    /// <summary>
    /// All three popup buttons share one handler, which tells them apart by GameObject name.
    /// </summary>
    private void InitDismissTips()
    {
        Transform dismissTransform = dismissTips.transform;
        keyword = dismissTransform.Find("Keyword").GetComponent<UIInput>();
        UIEventListener.Get(dismissTransform.Find("BtnClose").gameObject).onClick = DismissTipsClick;
        UIEventListener.Get(dismissTransform.Find("ok").gameObject).onClick = DismissTipsClick;
        UIEventListener.Get(dismissTransform.Find("canel").gameObject).onClick = DismissTipsClick;
    }
    private void DismissTipsClick(GameObject go)
    {
        switch (go.name)
        {
            case "BtnClose":
            case "canel":
                SetDismissTips();
                break;
            case "ok":
                // The typed keyword must equal the literal "dismiss" before the request is sent;
                // any other text shows the localized alert instead and sends nothing.
                if ("dismiss" == keyword.value)
                {
                    NetService.SendPacket(PacketID.PACKET_GUILD_DISMISS_REQ, null);
                    // GuilddDsmissRep removes this listener itself when the reply arrives.
                    Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_DISMISS_REP, GuilddDsmissRep);
                }
                else
                {
                    AutoAlert.Show(LangConfig.GetString("L0119"));
                }
                // The input is cleared after either outcome, while the popup stays open.
                keyword.value = string.Empty;
                break;
        }

    }
    private void OnGuildMail(GameObject go)
    {
        // The recipient is stored on MailPanel before the scene load.
        MailPanel.targetName = "AllGuildMember";
        SceneManager.LoadToScene(SceneManager.Scenes.Mail);
    }
    void GuilddDsmissRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_DISMISS_REP, GuilddDsmissRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        // A failed reply leaves the page as it is; only success moves to MainCity.
        if (rep.isSuccess)
        {
            SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
        }
    }
    void OnExitGuild(GameObject go)
    {
        Debug.Log(go.name);
        // Quitting sends at once with no confirmation popup, unlike dismissing.
        NetService.SendPacket(PacketID.PACKET_GUILD_QUIT_REQ, null);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_QUIT_REP, GuildQuitRep);
    }
    private void GuildQuitRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_QUIT_REP, GuildQuitRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            SceneManager.LoadToScene(SceneManager.Scenes.MainCity);
        }
    }

    void OnGuildNoticeClick(GameObject go)
    {
        Debug.Log(go.name);
        SetNoticeTips();
    }

    void SetNoticeTips()
    {
        if (noticeTips.activeSelf == true)
        {
            noticeTips.SetActive(false);
            return;
        }
        if (null == announcement)
        {
            InitNoticeTips();
        }
        noticeTips.SetActive(true);
    }

    void InitNoticeTips()
    {
        Transform noticeTransform = noticeTips.transform;
        announcement = noticeTransform.Find("Announcement").GetComponent<UIInput>();
        introduction = noticeTransform.Find("Introduction").GetComponent<UIInput>();
        UIEventListener.Get(noticeTransform.Find("BtnClose").gameObject).onClick = CloseNotice;
        UIEventListener.Get(noticeTransform.Find("OK").gameObject).onClick = UpdateNotice;
    }

    /// <summary>
    /// The Introduction input goes into brief and the Announcement input into aim, the field the
    /// home page shows in guildAim; the edited GuildManager.GuildInfo is then sent as the request
    /// body.
    /// </summary>
    void UpdateNotice(GameObject go)
    {
        pb.GuildInfo info = GuildManager.GuildInfo;
        info.brief = introduction.value;
        info.aim = announcement.value;
        NetService.SendPacket(PacketID.PACKET_GUILD_UPDATE_REQ, info);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_UPDATE_REP, GuildUpdateNoticeRep);
    }

    void GuildUpdateNoticeRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_UPDATE_REP, GuildUpdateNoticeRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            // Redraws the labels and buttons from GuildManager.GuildInfo; the popup is left open.
            InitGuildInfo(GuildManager.GuildInfo);
        }
    }

    /// <summary>
    /// Only hides the popup; the inputs keep what was typed.
    /// </summary>
    void CloseNotice(GameObject go)
    {
        noticeTips.SetActive(false);
    }
}
