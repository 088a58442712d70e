/*
 * Keeps the client's view of the player's guild: either the open guild list and pending invites,
 * or their own guild's info, member list and job. Init clears the cached state and, depending on
 * PlayerData's in-guild flag, registers one of two reply handlers and sends the matching request.
 * A successful member-info reply goes through Init(obj, newJoin), which stores the guild and
 * members, works out the player's job and, for job 1, also asks for the pending request list.
 * needTips, onGuildTips and onRequest carry invites or requests to listeners, and GuildPanel is
 * re-initialised when it exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public static class GuildManager
{
    public delegate void OnGuildTips();
    public delegate void OnRequest(List<pb.GuildMemberInfo> infos);
	public static bool needTips = false;
    public static OnGuildTips onGuildTips;
    public static pb.GuildInfoList guildListInfo = null;
	public static pb.GuildInviteList guildInviteInfo = null;
    public static OnRequest onRequest;

    static List<pb.GuildMemberInfo> memberInfos = null;
    static pb.GuildInfo guildInfo = null;
    public static List<pb.GuildMemberInfo> MemberInfos
    {
        get
        {
            return memberInfos;
        }
    }
    public static pb.GuildInfo GuildInfo
    {
        get
        {
            return guildInfo;
        }
    }
    public static readonly int deacon_Job = 1;
    public static readonly int elite_Job = 2;
    public static readonly int leaguer_Job = 3;
    public static readonly int eliteNumLimit = 10;

    /// <summary>
    /// -1 means not yet computed, because Init has cleared the state and no member list has been
    /// processed since.
    /// </summary>
    public static int eliteCount = -1;
    public static int myGuildJob = -1;

    /// <summary>
    /// This must run after PlayerData.playerInfo is filled, since its isInGuild flag picks which
    /// packet pair to use.
    /// </summary>
    public static void Init()
    {
		needTips = false;
        guildListInfo = null;
        guildInviteInfo = null;
        memberInfos = null;
        guildInfo = null;
        eliteCount = -1;
        myGuildJob = -1;
		if ( PlayerData.playerInfo.isInGuild )
		{
            Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INFO_REP, InGuildRep);
            NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_INFO_REQ, null);
		}
		else
		{
            Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_INFO_LIST_REP, NoInGuildRep);
            NetService.SendPacket(PacketID.PACKET_GUILD_INFO_LIST_REQ, null);
		}
    }

    /// <summary>
    /// newJoin is true when the player has just joined, so the not-in-guild listener is swapped for
    /// the member-info one. When called from InGuildRep, that listener is already registered.
    /// </summary>
    public static void Init( pb.InGuildRep obj ,bool newJoin)
	{
        if (newJoin)
        {
            Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_INFO_LIST_REP, NoInGuildRep);
            Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INFO_REP, InGuildRep);
        }
		PlayerData.playerInfo.isInGuild = true;
		needTips = false;
		guildInfo = obj.guildInfo;
		memberInfos = obj.memberInfos;
        GetMyJobAndEliteCount();
        // Only job 1 (deacon_Job) fetches pending member requests; RequestListRep then handles the
        // reply.
        if (myGuildJob == deacon_Job)
        {
            Messenger.AddListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_REQUEST_LIST_REP, RequestListRep);
            NetService.SendPacket(PacketID.PACKET_GUILD_MEMBER_REQUEST_LIST_REQ, null);
        }

        if (GuildPanel.instance != null)
        {
            GuildPanel.instance.Init();
        }
	}

    static void InGuildRep(byte[] bytes)
    {
        pb.InGuildRep obj = NetService.ProtoDeserialize<pb.InGuildRep>(bytes);
        if (obj.isSuccess)
        {
            Init(obj, false);
        }
    }

    static void NoInGuildRep(byte[] bytes)
    {
        pb.NoInGuildRep obj = NetService.ProtoDeserialize<pb.NoInGuildRep>(bytes);
		if (obj.isSuccess)
		{
            Messenger.RemoveListener<byte[]>(PacketID.PACKET_GUILD_MEMBER_INFO_REP, InGuildRep);
			PlayerData.playerInfo.isInGuild = false;
            guildListInfo = obj.guildInfoList;
			guildInviteInfo = obj.guildInviteList;
			// Tips are raised only when at least one invite is pending, for example 2 invites set
			// needTips and fire onGuildTips.
			if (0 == obj.guildInviteList.guildInvites.Count)
			{
				needTips = false;
			}
			else
			{
				needTips = true;
                if( onGuildTips != null )
                    onGuildTips();
			}

            if (GuildPanel.instance != null)
            {
                GuildPanel.instance.Init();
            }
		}
    }

    /// <summary>
    /// The matching member is replaced at the same index, so list order is kept. If no uID matches,
    /// nothing changes, and memberInfos must already be set or Count throws.
    /// </summary>
    public static void UpdateMemberInfo(pb.GuildMemberInfo info)
    {
        int len = memberInfos.Count;
        for (int i = 0; i < len; ++i)
        {
            if (info.uID == memberInfos[i].uID)
            {
                memberInfos.RemoveAt(i);
                memberInfos.Insert(i, info);
                break;
            }
        }
    }

    static void RequestListRep(byte[] bytes)
    {
        pb.GuildMemberList list = NetService.ProtoDeserialize<pb.GuildMemberList>(bytes);
        Debug.Log("RequestListRep Member Count" + list.guildMemberInfo.Count);
        if (0 == list.guildMemberInfo.Count)
        {
            needTips = false;
        }
        else
        {
            // Any pending request turns tips on. The list is still passed to onRequest when it is
            // empty, so listeners can clear their display.
            needTips = true;
            if( onGuildTips != null )
                onGuildTips();     
        }
        if( onRequest != null )
            onRequest(list.guildMemberInfo);
    }

    public static pb.GuildMemberInfo GetMemberInfoByUid(long uid)
    {
        int len = memberInfos.Count;
        for( int i = 0; i < len; ++i )
        {
            if (uid == memberInfos[i].uID)
            {
                return memberInfos[i];
            }
        }
        // Returns null when the uid is not in the list.
        return null;
    }

    public static void AddMember(pb.GuildMemberInfo info)
    {
        memberInfos.Add(info);
        // memnum is kept equal to the list size after every add or remove, for example 5 members
        // plus 1 gives 6.
        guildInfo.memnum = memberInfos.Count;
    }
    public static void RemoveMember(pb.GuildMemberInfo info)
    {
        memberInfos.Remove(info);
        guildInfo.memnum = memberInfos.Count;
    }

    public static int GetMyJobAndEliteCount()
    {
        int num = memberInfos.Count;
		eliteCount = 0;
        myGuildJob = -1;
        for( int i = 0; i < num; ++i )
        {
            if (memberInfos[i].job == elite_Job)
            {
                eliteCount++;
            }
            // The player is matched by role name, not uID, and only the first matching entry sets
            // the job.
            if (PlayerData.playerInfo.RoleName == memberInfos[i].name && myGuildJob == -1)
            {
                myGuildJob = memberInfos[i].job;
                if ( myGuildJob != deacon_Job )
                {
                    break;
                }
            }
        }
        return myGuildJob;
    }

}
