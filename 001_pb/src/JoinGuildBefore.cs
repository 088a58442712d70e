/*
 * Drives the guild pages for a player not yet in a guild: a paged guild list with name search, a
 * paged invitation list, a create form and a shared details popup. Awake binds nine fixed list
 * slots and the invite row template, and Init draws both lists from GuildManager. Page turns and
 * searches send a request and redraw from the reply. A click on a slot or an invite row stores its
 * index in currIndex and its guild in currGuildInfo, and the popup buttons act on that guild.
 * Every reply handler removes its own Messenger listener before deserializing.
 */
using UnityEngine;
using System.Collections.Generic;

public class JoinGuildBefore : MonoBehaviour
{
    /// <summary>
    /// Nine fixed list slots, one for each child named 0 to 8 under GuildList; a slot's child name
    /// is its index into currGuildList.
    /// </summary>
    private GuildTag[] guildList;
    private UIInput selectGuild;
    private GameObject listBtnL;
    private GameObject listBtnR;
    private UILabel currListPage;

    private GameObject inviteTemp;
    private GameObject inviteGrid;
    private GameObject noInviteTips;
    private GameObject inviteBtnL;
    private GameObject inviteBtnR;
    private UILabel currinvitePage;

    private UIInput createGuild;

    private GameObject guildTips;
    private UILabel guildName;
    private UILabel guildLv;
    private UILabel guildMemNum;
    private UILabel guildRank;
    private UILabel guildChairman;
    private UILabel guildAim;

    private GameObject applyTips;
    private GameObject btnReject;
    private GameObject btnAgree;
    private GameObject btnApply;
    private GameObject btnCancel;

    /// <summary>
    /// Entries of the page now drawn; list clicks and invite clicks index into these with the
    /// number parsed from the clicked object's name.
    /// </summary>
    private List<pb.GuildInfo> currGuildList;
    private List<pb.GuildInviteInfo> currGuildInvite;
    /// <summary>
    /// Last page numbers received from the server; the page-turn buttons step these before sending
    /// the next request.
    /// </summary>
    private int listCurrPage;
    private int inviteCurrPage;

    /// <summary>
    /// Index of the last clicked list slot or invite row, which the reply handlers read again after
    /// the request returns.
    /// </summary>
    private int currIndex = -1;
    /// <summary>
    /// The guild shown in the popup. It is the body of every popup request, and ApplyRep and
    /// CancelRep flip its isApply.
    /// </summary>
    private pb.GuildInfo currGuildInfo;
    /// <summary>
    /// Selects the button set InitGuildTipsInfo shows: apply and cancel for a listed guild, reject
    /// and agree for an invitation.
    /// </summary>
    enum GuildOperateType
    {
        apply,
        invite,
    }

    void Awake()
    {
        Transform transform = base.transform;
        Transform guildPage = transform.Find("GuildPage");
        listBtnL = guildPage.Find("ButtonL").gameObject;
        listBtnR = guildPage.Find("ButtonR").gameObject;
        currListPage = guildPage.Find("Label").GetComponent<UILabel>();
        UIEventListener.Get(listBtnL).onClick = OnListPageTurning;
        UIEventListener.Get(listBtnR).onClick = OnListPageTurning;

        selectGuild = guildPage.Find("add/inputName").GetComponent<UIInput>();
        UIEventListener.Get(guildPage.Find("add/select").gameObject).onClick = OnGuildSelect;
        guildList = new GuildTag[9];
        Transform guildTransform = guildPage.Find("GuildList");
        Transform item = null;
        // Array elements of a struct type are variables, so these field assignments write straight
        // into guildList.
        for (int i = 0; i < 9; i++)
        {
            item = guildTransform.Find(i.ToString());
            UIEventListener.Get(item.gameObject).onClick = OnGuildListClick;
            guildList[i].name = item.Find("Guild Name").GetComponent<UILabel>();
            guildList[i].fighting = item.Find("Fighting").GetComponent<UILabel>();
            guildList[i].num = item.Find("MemNum").GetComponent<UILabel>();
            guildList[i].rank = item.Find("Rank").GetComponent<UILabel>();
            guildList[i].applyTips = item.Find("isApply").gameObject;
        }

        Transform inviteTransform = transform.Find("InvitePage");
        noInviteTips = inviteTransform.Find("Tips").gameObject;
        noInviteTips.SetActive(false);
        inviteGrid = inviteTransform.Find("Grid").gameObject;
        // The template row stays inactive under Grid; InitGuildInviteTag clones it for each invite
        // and skips it when clearing.
        inviteTemp = inviteTransform.Find("Grid/Item").gameObject;
        inviteTemp.SetActive(false);
        inviteBtnL = inviteTransform.Find("ButtonL").gameObject;
        inviteBtnR = inviteTransform.Find("ButtonR").gameObject;
        currinvitePage = inviteTransform.Find("Label").GetComponent<UILabel>();
        UIEventListener.Get(inviteBtnL).onClick = OnInvitePageTurning;
        UIEventListener.Get(inviteBtnR).onClick = OnInvitePageTurning;


        Transform foundTransform = transform.Find("FoundPage");
        createGuild = foundTransform.Find("inputName").GetComponent<UIInput>();
        UIEventListener.Get(foundTransform.Find("found").gameObject).onClick = OnGuildCreate;


        Transform guildTipsTransform = transform.Find("Tips");
        guildTips = guildTipsTransform.gameObject;
        guildTips.SetActive(false);
        btnReject = guildTipsTransform.Find("Reject").gameObject;
        btnAgree = guildTipsTransform.Find("Agree").gameObject;
        btnApply = guildTipsTransform.Find("Apply").gameObject;
        btnCancel = guildTipsTransform.Find("Cancel").gameObject;
        UIEventListener.Get(guildTipsTransform.Find("BtnClose").gameObject).onClick = OnHideGuildTips;
        UIEventListener.Get(btnReject).onClick = OnGuildOperate;
        UIEventListener.Get(btnAgree).onClick = OnGuildOperate;
        UIEventListener.Get(btnApply).onClick = OnGuildOperate;
        UIEventListener.Get(btnCancel).onClick = OnGuildOperate;

        applyTips = guildTipsTransform.Find("ApplyTips").gameObject;
        guildName = guildTipsTransform.Find("Name").GetComponent<UILabel>();
        guildLv = guildTipsTransform.Find("Lv").GetComponent<UILabel>();
        guildMemNum = guildTipsTransform.Find("MemNum").GetComponent<UILabel>();
        guildRank = guildTipsTransform.Find("Rank").GetComponent<UILabel>();
        guildChairman = guildTipsTransform.Find("Chairman").GetComponent<UILabel>();
        guildAim = guildTipsTransform.Find("LabelDescription").GetComponent<UILabel>();
    }

    /// <summary>
    /// Needs the lookups done in Awake.
    /// </summary>
    public void Init()
    {
        Debug.Log("JoinGuildBefore");
        InitGuildListTag(GuildManager.guildListInfo);
        InitGuildInviteTag(GuildManager.guildInviteInfo);
    }
    private void InitGuildListTag(pb.GuildInfoList guildListInfo)
    {
        // Keeps the list so slot clicks can find their guild; entries past the ninth are never
        // drawn.
        currGuildList = guildListInfo.guildInfos;
        listCurrPage = guildListInfo.currPage;
        int count = guildListInfo.guildInfos.Count;
        // Slots beyond the reply's count are hidden through the parent of their name label, which
        // is the slot object; for example 4 guilds show slots 0 to 3 and hide 4 to 8.
        for (int i = 0; i < 9; i++)
        {
            if (i < count)
            {
                SetGuildListTag(i, guildListInfo.guildInfos[i]);
                guildList[i].name.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                guildList[i].name.transform.parent.gameObject.SetActive(false);
            }
        }
        // Arrows follow the page position: with 1 page both hide, on page 1 of 3 only the right
        // one shows, on 3 of 3 only the left one, and on 2 of 3 both.
        if (guildListInfo.totalPage == 1)
        {
            listBtnL.SetActive(false);
            listBtnR.SetActive(false);
        }
        else if (guildListInfo.currPage == 1)
        {
            listBtnL.SetActive(false);
            listBtnR.SetActive(true);
        }
        else if (guildListInfo.currPage == guildListInfo.totalPage)
        {
            listBtnL.SetActive(true);
            listBtnR.SetActive(false);
        }
        else
        {
            listBtnL.SetActive(true);
            listBtnR.SetActive(true);
        }
        // Reads as current over total, for example 2/5.
        currListPage.text = guildListInfo.currPage + "/" + guildListInfo.totalPage;
    }
    private void SetGuildListTag(int i, pb.GuildInfo info)
    {
        guildList[i].name.text = info.name;
        guildList[i].rank.text = info.rank.ToString();
        guildList[i].applyTips.SetActive(info.isApply);
        // A guild already applied to hides its power and member labels by alpha 0 and shows the
        // applied marker; their texts are not rewritten in that case.
        if (info.isApply)
        {
            guildList[i].fighting.alpha = 0f;
            guildList[i].num.alpha = 0f;
        }
        else
        {
            guildList[i].fighting.text = "Fighting:" + info.combatPower.ToString();
            guildList[i].num.text = "Number:" + info.memnum.ToString();
            guildList[i].fighting.alpha = 1f;
            guildList[i].num.alpha = 1f;
        }
    }
    private void InitGuildInviteTag(pb.GuildInviteList guildInviteInfo)
    {
        GameObject item;
        Transform transItem = inviteGrid.transform;
        int childNum = transItem.childCount;
        // Clears every earlier row except the template. Unity's Destroy takes effect at the end of
        // the frame, so childCount and GetChild stay stable during this loop.
        for (int i = 0; i < childNum; i++)
        {
            item = transItem.GetChild(i).gameObject;
            if (item != inviteTemp)
            {
                Destroy(item);
            }
        }
        currGuildInvite = guildInviteInfo.guildInvites;
        inviteCurrPage = guildInviteInfo.currPage;
        childNum = guildInviteInfo.guildInvites.Count;
        pb.GuildInviteInfo info;
        for (int i = 0; i < childNum; i++)
        {
            info = guildInviteInfo.guildInvites[i];
            item = NGUITools.AddChild(inviteGrid, inviteTemp);
            transItem = item.transform;
            // Each clone is named by its list index so OnGuildInviteClick can parse the name back
            // and RejectRep can find the row to remove.
            transItem.name = i.ToString();
            transItem.Find("Guild Name").GetComponent<UILabel>().text = info.guildinfo.name;
            transItem.Find("Rank").GetComponent<UILabel>().text = info.guildinfo.rank.ToString();
            transItem.Find("Inviter").GetComponent<UILabel>().text = info.inviter;
            transItem.Find("Time").GetComponent<UILabel>().text = info.time;
            UIEventListener.Get(item).onClick = OnGuildInviteClick;
            item.SetActive(true);
        }
        // Asks UIGrid to lay out the new rows again.
        inviteGrid.GetComponent<UIGrid>().repositionNow = true;


        // Same arrow rules as the guild list, except that a total of 0, meaning no invites, also
        // hides both arrows.
        if (guildInviteInfo.totalPage == 1 || guildInviteInfo.totalPage == 0)
        {
            inviteBtnL.SetActive(false);
            inviteBtnR.SetActive(false);
        }
        else if (guildInviteInfo.currPage == 1)
        {
            inviteBtnL.SetActive(false);
            inviteBtnR.SetActive(true);
        }
        else if (guildInviteInfo.currPage == guildInviteInfo.totalPage)
        {
            inviteBtnL.SetActive(true);
            inviteBtnR.SetActive(false);
        }
        else
        {
            inviteBtnL.SetActive(true);
            inviteBtnR.SetActive(true);
        }
        currinvitePage.text = guildInviteInfo.currPage + "/" + guildInviteInfo.totalPage;
    }

    private void OnListPageTurning(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonL":
                // The page sent to the server is this counter after the step; the counter is the
                // last reply's currPage, set in InitGuildListTag.
                listCurrPage--;
                break;
            case "ButtonR":
                listCurrPage++;
                break;
        }
        // ListPageTurningRep draws the reply through InitGuildListTag, which also resets
        // listCurrPage to the server's currPage.
        pb.PageTurnReq pageTurn = new pb.PageTurnReq();
        pageTurn.currPage = listCurrPage;
        NetService.SendPacket(PacketID.PACKET_GUILD_PAGE_TURN_REQ, pageTurn);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_PAGE_TURN_REP, ListPageTurningRep);
    }
    private void ListPageTurningRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_PAGE_TURN_REP, ListPageTurningRep);
        pb.GuildInfoList guildListInfo = NetService.ProtoDeserialize<pb.GuildInfoList>(bytes);
        InitGuildListTag(guildListInfo);
    }
    private void OnInvitePageTurning(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonL":
                inviteCurrPage--;
                break;
            case "ButtonR":
                inviteCurrPage++;
                break;
        }
        pb.PageTurnReq pageTurn = new pb.PageTurnReq();
        pageTurn.currPage = inviteCurrPage;
        NetService.SendPacket(PacketID.PACKET_INVITE_PAGE_TURN_REQ, pageTurn);
        Messenger.AddListener<byte[]>(PacketID.PACKET_INVITE_PAGE_TURN_REP, InvitePageTurningRep);
    }
    private void InvitePageTurningRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_INVITE_PAGE_TURN_REP, InvitePageTurningRep);
        pb.GuildInviteList guildInviteInfo = NetService.ProtoDeserialize<pb.GuildInviteList>(bytes);
        InitGuildInviteTag(guildInviteInfo);
    }

    private void OnGuildInviteClick(GameObject go)
    {
        // The row name is the index set when the row was cloned, so clicking row 2 opens
        // currGuildInvite[2].
        currIndex = int.Parse(go.name);
        InitGuildTipsInfo(currGuildInvite[currIndex].guildinfo, GuildOperateType.invite);
    }
    private void OnGuildListClick(GameObject go)
    {
        // Slot names run from 0 to 8 and match currGuildList positions for the page drawn.
        currIndex = int.Parse(go.name);
        InitGuildTipsInfo(currGuildList[currIndex], GuildOperateType.apply);
    }

    /// <summary>
    /// Sends the typed name as a search; GuildSearchRep draws the result.
    /// </summary>
    private void OnGuildSelect(GameObject go)
    {
        Debug.Log(selectGuild.value);
        pb.GuildAddSearchReq guildAdd = new pb.GuildAddSearchReq();
        guildAdd.name = selectGuild.value;
        NetService.SendPacket(PacketID.PACKET_GUILD_SERACH_REQ, guildAdd);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_SERACH_REP, GuildSearchRep);
    }
    private void GuildSearchRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_SERACH_REP, GuildSearchRep);
        // A search reply holds one guild. It is wrapped into a one-page list so InitGuildListTag
        // draws it in slot 0 and slot clicks find it in currGuildList.
        pb.GuildInfo guildInfo = NetService.ProtoDeserialize<pb.GuildInfo>(bytes);
        pb.GuildInfoList guildList = new pb.GuildInfoList();
        guildList.guildInfos.Add(guildInfo);
        guildList.currPage = 1;
        guildList.totalPage = 1;
        InitGuildListTag(guildList);
    }

    /// <summary>
    /// Sends the typed name as a create request.
    /// </summary>
    private void OnGuildCreate(GameObject go)
    {
        Debug.Log(createGuild.value);
        pb.GuildAddSearchReq guildAdd = new pb.GuildAddSearchReq();
        guildAdd.name = createGuild.value;
        NetService.SendPacket(PacketID.PACKET_GUILD_CREATE_REQ, guildAdd);
        Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_CREATE_REP, GuildCreateRep);
    }
    private void GuildCreateRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_CREATE_REP, GuildCreateRep);
        pb.InGuildRep rep = NetService.ProtoDeserialize<pb.InGuildRep>(bytes);
        if (rep.isSuccess)
        {
            // On success GuildManager.Init takes the reply; a failed reply changes nothing here.
            GuildManager.Init(rep, true);
        }

    }
    private void InitGuildTipsInfo(pb.GuildInfo info, GuildOperateType type)
    {
        currGuildInfo = info;
        guildName.text = info.name;
        guildLv.text = info.level.ToString();
        guildMemNum.text = info.memnum.ToString();
        guildRank.text = info.rank.ToString();
        guildChairman.text = info.chairman;
        guildAim.text = info.aim;
        // For apply, the isApply flag chooses between the apply button and the cancel button with
        // its marker.
        switch (type)
        {
            case GuildOperateType.apply:
                btnReject.SetActive(false);
                btnAgree.SetActive(false);
                applyTips.SetActive(info.isApply);
                btnApply.SetActive(!info.isApply);
                btnCancel.SetActive(info.isApply);
                break;
            case GuildOperateType.invite:
                btnApply.SetActive(false);
                btnCancel.SetActive(false);
                applyTips.SetActive(false);
                btnReject.SetActive(true);
                btnAgree.SetActive(true);
                break;
        }
        guildTips.SetActive(true);
    }
    private void OnGuildOperate(GameObject go)
    {
        // The listener is added before the packet is sent, and each popup button name maps to its
        // own request and reply packet pair.
        switch (go.name)
        {
            case "Reject":
                Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_REFUSE_REP, RejectRep);
                NetService.SendPacket(PacketID.PACKET_GUILD_REFUSE_REQ, currGuildInfo);
                break;
            case "Agree":
                Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_AGREED_REP, AgreeRep);
                NetService.SendPacket(PacketID.PACKET_GUILD_AGREED_REQ, currGuildInfo);
                break;
            case "Apply":
                Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_APPLY_REP, ApplyRep);
                NetService.SendPacket(PacketID.PACKET_GUILD_APPLY_REQ, currGuildInfo);
                break;
            case "Cancel":
                Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_APPLY_CANCLE_REP, CancelRep);
                NetService.SendPacket(PacketID.PACKET_GUILD_APPLY_CANCLE_REQ, currGuildInfo);
                break;
        }
    }
    private void RejectRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_REFUSE_REP, RejectRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            // Removes the invite row named by currIndex; currGuildInvite itself is left unchanged.
            Destroy(inviteGrid.transform.Find(currIndex.ToString()).gameObject);
        }
    }
    private void AgreeRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_AGREED_REP, AgreeRep);
        pb.InGuildRep rep = NetService.ProtoDeserialize<pb.InGuildRep>(bytes);
        if (rep.isSuccess)
        {
            GuildManager.Init(rep, true);
        }
    }
    private void ApplyRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_APPLY_REP, ApplyRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            Debug.Log("--------------------ApplyRep");
            // Updates the stored guild and redraws slot currIndex so the applied marker shows
            // without another page request.
            currGuildInfo.isApply = true;
            SetGuildListTag(currIndex, currGuildInfo);
            OnHideGuildTips(null);
        }
    }
    private void CancelRep(byte[] bytes)
    {
        Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_APPLY_CANCLE_REP, CancelRep);
        pb.CommonRep rep = NetService.ProtoDeserialize<pb.CommonRep>(bytes);
        if (rep.isSuccess)
        {
            // The reverse of ApplyRep: the slot shows power and member count again.
            currGuildInfo.isApply = false;
            SetGuildListTag(currIndex, currGuildInfo);
            OnHideGuildTips(null);
        }
    }

    /// <summary>
    /// Also called with null from ApplyRep and CancelRep, so it must not use its argument.
    /// </summary>
    private void OnHideGuildTips(GameObject go)
    {
        guildTips.SetActive(false);
    }

    /// <summary>
    /// One guild-list slot's labels and applied marker, filled once in Awake.
    /// </summary>
    struct GuildTag
    {
        public UILabel name;
        public UILabel fighting;
        public UILabel num;
        public UILabel rank;
        public GameObject applyTips;
    }
}
