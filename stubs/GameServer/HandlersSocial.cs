// The game server stand-in (stubs/GameServer): answers to mail, chat, friends and guilds. Mail is
// stored in the target's record and pushed as NEW_MAIL; chat is passed on to whom it is for; a
// guild is kept in memory with its members, applicants and invitations.
using System.Collections.Generic;
using System.Linq;
using pb;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Guilds per page of the guild list.</summary>
		public int GuildPageSize = 9;

		void AddSocialHandlers()
		{
			On<MailInfo>(PacketID.PACKET_SEND_MAIL_REQ, (s, r) =>
			{
				Account target = FindRole(r.recipient);
				if (target != null) Deliver(s, target, r);
				Send(s, PacketID.PACKET_SEND_MAIL_REP, new CommonRep { isSuccess = target != null });
				if (target == null) Fail(s, PacketID.PACKET_SEND_MAIL_REQ, "no role named " + r.recipient);
			});
			On<MailInfo>(PacketID.PACKET_GUILD_MAIL_REQ, (s, r) =>
			{
				foreach (Account member in MyGuild(s).members) Deliver(s, member, r);
				Send(s, PacketID.PACKET_GUILD_MAIL_REP, Ok());
			});
			On<MailDeleteReq>(PacketID.PACKET_DELETE_MAIL_REQ, (s, r) =>
			{
				s.Info.mailInfos.RemoveAll(m => r.uID.Contains(m.uID));
				Send(s, PacketID.PACKET_DELETE_MAIL_REP, Ok());
			});
			On<MailDeleteReq>(PacketID.PACKET_READ_MAIL_REQ, (s, r) =>
			{
				foreach (MailInfo m in s.Info.mailInfos) if (r.uID.Contains(m.uID)) m.isNew = false;
				Send(s, PacketID.PACKET_READ_MAIL_REP, Ok());
			});
			// Whisper: to the named role and back; guild: to the guild; otherwise to everyone logged in.
			On<MessageInfo>(PacketID.PACKET_CHAT_SEND_REQ, (s, r) =>
			{
				r.sender = Chater(s.account);
				List<Session> to = new List<Session>();
				if (r.type == MessageType.MSG_CHAT_TYPE_WHISPER)
				{
					Account target = r.recipient != null ? FindRole(r.recipient.name) : null;
					if (target != null) { r.recipient = Chater(target); to.AddRange(SessionsOf(target)); }
					to.Add(s);
				}
				else if (r.type == MessageType.MSG_CHAT_TYPE_GUILD)
					foreach (Account member in MyGuild(s).members) to.AddRange(SessionsOf(member));
				else
					foreach (Session other in sessions.ToArray()) if (other.account != null && other.account.info != null) to.Add(other);
				foreach (Session other in to) Send(other, PacketID.PACKET_CHAT_SEND_REP, r);
			});

			On<FriendInfo>(PacketID.PACKET_FRIEND_ADD_REQ, (s, r) =>
			{
				Account target = FindRole(r.name);
				FriendInfo friend = target != null && target != s.account ? Friend(s, target) : null;
				if (friend != null) friend.isBlack = r.isBlack;
				Send(s, PacketID.PACKET_FRIEND_ADD_REP, new FriendAddRep { isSucceed = friend != null, friendInfo = friend });
				if (friend == null) Fail(s, PacketID.PACKET_FRIEND_ADD_REQ, "no other role named " + r.name);
			});
			On<DeleteReq>(PacketID.PACKET_FRIEND_DELETE_REQ, (s, r) =>
			{
				s.Info.friendInfos.RemoveAll(f => f.uID == r.uID);
				Send(s, PacketID.PACKET_FRIEND_DELETE_REP, Ok());
			});
			On<FriendInfo>(PacketID.PACKET_BLACK_ADD_REQ, (s, r) =>
			{
				FriendInfo f = s.Info.friendInfos.Find(x => x.uID == r.uID);
				if (f == null) s.Info.friendInfos.Add(f = r);
				f.isBlack = true;
				Send(s, PacketID.PACKET_BLACK_ADD_REP, Ok());
			});
			On<FriendInfo>(PacketID.PACKET_BLACK_DELETE_REQ, (s, r) =>
			{
				FriendInfo f = s.Info.friendInfos.Find(x => x.uID == r.uID);
				if (f != null) f.isBlack = false;
				Send(s, PacketID.PACKET_BLACK_DELETE_REP, new CommonRep { isSuccess = f != null });
			});

			On<EmptyPacket>(PacketID.PACKET_GUILD_INFO_LIST_REQ, (s, r) =>
				Send(s, PacketID.PACKET_GUILD_INFO_LIST_REP, new NoInGuildRep { isSuccess = true, guildInfoList = GuildPage(s, 1),
					guildInviteList = InvitePage(s, 1) }));
			On<EmptyPacket>(PacketID.PACKET_GUILD_MEMBER_INFO_REQ, (s, r) =>
				Send(s, PacketID.PACKET_GUILD_MEMBER_INFO_REP, InGuild(MyGuild(s))));
			On<GuildAddSearchReq>(PacketID.PACKET_GUILD_SERACH_REQ, (s, r) =>
			{
				Guild g = guilds.Find(x => x.info.name == r.name);
				Send(s, PacketID.PACKET_GUILD_SERACH_REP, g != null ? GuildView(s, g) : new GuildInfo());
				if (g == null) Fail(s, PacketID.PACKET_GUILD_SERACH_REQ, "no guild named " + r.name);
			});
			On<GuildAddSearchReq>(PacketID.PACKET_GUILD_CREATE_REQ, (s, r) =>
			{
				if (s.account.guild != null || string.IsNullOrEmpty(r.name) || guilds.Exists(x => x.info.name == r.name))
				{
					Send(s, PacketID.PACKET_GUILD_CREATE_REP, new InGuildRep { isSuccess = false });
					Fail(s, PacketID.PACKET_GUILD_CREATE_REQ, s.account.guild != null ? "already in a guild" : "the name is taken or empty");
					return;
				}
				Guild g = new Guild { info = new GuildInfo { uID = NewUid(), name = r.name, chairman = s.Info.RoleName, level = 1,
					memlimit = 30, rank = guilds.Count + 1, aim = "", brief = "" } };
				guilds.Add(g);
				Join(g, s.account, 1, s);
				Send(s, PacketID.PACKET_GUILD_CREATE_REP, InGuild(g));
			});
			On<EmptyPacket>(PacketID.PACKET_GUILD_QUIT_REQ, (s, r) =>
			{
				Leave(MyGuild(s), s.account);
				Send(s, PacketID.PACKET_GUILD_QUIT_REP, Ok());
			});
			On<EmptyPacket>(PacketID.PACKET_GUILD_DISMISS_REQ, (s, r) =>
			{
				Guild g = MyGuild(s);
				foreach (Account member in g.members.ToArray()) Leave(g, member);
				guilds.Remove(g);
				Send(s, PacketID.PACKET_GUILD_DISMISS_REP, Ok());
			});
			// Only the leader (job 1) kicks, and not himself; anything else is refused.
			On<GuildMemberInfo>(PacketID.PACKET_GUILD_KICK_REQ, (s, r) =>
			{
				Guild g = MyGuild(s);
				if (g.jobs[s.account] != 1) throw new System.InvalidOperationException("only the leader kicks");
				Account kicked = Member(g, r.uID);
				if (kicked == s.account) throw new System.InvalidOperationException("the leader does not kick himself");
				Leave(g, kicked);
				Send(s, PacketID.PACKET_GUILD_KICK_REP, Ok());
			}, r => PacketID.PACKET_GUILD_KICK_REP);
			On<GuildMemberInfo>(PacketID.PACKET_GUILD_MEMBER_UPDATE_REQ, (s, r) =>
			{
				Guild g = MyGuild(s);
				g.jobs[Member(g, r.uID)] = r.job;
				Send(s, PacketID.PACKET_GUILD_MEMBER_UPDATE_REP, Ok());
			});
			On<GuildInfo>(PacketID.PACKET_GUILD_UPDATE_REQ, (s, r) =>
			{
				Guild g = MyGuild(s);
				g.info.aim = r.aim;
				g.info.brief = r.brief;
				Send(s, PacketID.PACKET_GUILD_UPDATE_REP, Ok());
			});
			On<PageTurnReq>(PacketID.PACKET_GUILD_PAGE_TURN_REQ, (s, r) =>
				Send(s, PacketID.PACKET_GUILD_PAGE_TURN_REP, GuildPage(s, r.currPage)));
			On<PageTurnReq>(PacketID.PACKET_INVITE_PAGE_TURN_REQ, (s, r) =>
				Send(s, PacketID.PACKET_INVITE_PAGE_TURN_REP, InvitePage(s, r.currPage)));
			// Roles that can be invited: those in no guild.
			On<EmptyPacket>(PacketID.PACKET_GUILD_MEMBER_INVITE_LIST_REQ, (s, r) =>
			{
				GuildMemberList list = new GuildMemberList { isSuccess = true };
				foreach (Account a in accounts.Values)
					if (a.info != null && a.guild == null) list.guildMemberInfo.Add(MemberInfo(a, 0));
				Send(s, PacketID.PACKET_GUILD_MEMBER_INVITE_LIST_REP, list);
			});
			On<GuildMemberInfo>(PacketID.PACKET_GUILD_MEMBER_INVITE_REQ, (s, r) =>
			{
				Account target = Role(r.uID);
				if (target != null && !target.invites.Exists(x => x.guildinfo.uID == MyGuild(s).info.uID))
					target.invites.Add(new GuildInviteInfo { uID = NewUid(), guildinfo = MyGuild(s).info, inviter = s.Info.RoleName,
						time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm") });
				Send(s, PacketID.PACKET_GUILD_MEMBER_INVITE_REP, new CommonRep { isSuccess = target != null });
			});
			On<EmptyPacket>(PacketID.PACKET_GUILD_MEMBER_REQUEST_LIST_REQ, (s, r) =>
			{
				GuildMemberList list = new GuildMemberList { isSuccess = true };
				foreach (Account a in MyGuild(s).applicants) list.guildMemberInfo.Add(MemberInfo(a, 0));
				Send(s, PacketID.PACKET_GUILD_MEMBER_REQUEST_LIST_REP, list);
			});
			On<EmptyPacket>(PacketID.PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REQ, (s, r) =>
			{
				MyGuild(s).applicants.Clear();
				Send(s, PacketID.PACKET_GUILD_MEMBER_REQUEST_DENY_ALL_REP, Ok());
			});
			On<GuildMemberInfo>(PacketID.PACKET_GUILD_MEMBER_REQUEST_REFUSE_REQ, (s, r) =>
			{
				MyGuild(s).applicants.RemoveAll(a => a.info.PlayerID == r.uID);
				Send(s, PacketID.PACKET_GUILD_MEMBER_REQUEST_REFUSE_REP, Ok());
			});
			On<GuildMemberInfo>(PacketID.PACKET_GUILD_MEMBER_REQUEST_AGREED_REQ, (s, r) =>
			{
				Guild g = MyGuild(s);
				Account a = g.applicants.Find(x => x.info.PlayerID == r.uID);
				if (a == null) throw new KeyNotFoundException("no application from " + r.uID);
				g.applicants.Remove(a);
				if (a.guild == null) Join(g, a, 3, s);
				Send(s, PacketID.PACKET_GUILD_MEMBER_REQUEST_AGREED_REP, MemberInfo(a, g.jobs.ContainsKey(a) ? g.jobs[a] : 0));
			});
			On<GuildInfo>(PacketID.PACKET_GUILD_APPLY_REQ, (s, r) =>
			{
				Guild g = GuildOf(r.uID);
				if (!g.applicants.Contains(s.account)) g.applicants.Add(s.account);
				Send(s, PacketID.PACKET_GUILD_APPLY_REP, Ok());
			});
			On<GuildInfo>(PacketID.PACKET_GUILD_APPLY_CANCLE_REQ, (s, r) =>
			{
				GuildOf(r.uID).applicants.Remove(s.account);
				Send(s, PacketID.PACKET_GUILD_APPLY_CANCLE_REP, Ok());
			});
			On<GuildInfo>(PacketID.PACKET_GUILD_REFUSE_REQ, (s, r) =>
			{
				s.account.invites.RemoveAll(x => x.guildinfo.uID == r.uID);
				Send(s, PacketID.PACKET_GUILD_REFUSE_REP, Ok());
			});
			On<GuildInfo>(PacketID.PACKET_GUILD_AGREED_REQ, (s, r) =>
			{
				Guild g = GuildOf(r.uID);
				s.account.invites.RemoveAll(x => x.guildinfo.uID == r.uID);
				if (s.account.guild != null)
				{
					Send(s, PacketID.PACKET_GUILD_AGREED_REP, new InGuildRep { isSuccess = false });
					Fail(s, PacketID.PACKET_GUILD_AGREED_REQ, "already in a guild");
					return;
				}
				Join(g, s.account, 3, s);
				Send(s, PacketID.PACKET_GUILD_AGREED_REP, InGuild(g));
			});
		}

		void Deliver(Session from, Account to, MailInfo mail)
		{
			MailInfo copy = new MailInfo { uID = NewUid(), sender = from.Info.RoleName, recipient = to.info.RoleName, subject = mail.subject,
				mailContent = mail.mailContent, isNew = true, time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm") };
			to.info.mailInfos.Add(copy);
			foreach (Session s in SessionsOf(to)) Send(s, PacketID.PACKET_NEW_MAIL, copy);
		}

		/// <summary>The standings as they are now, into the role's record: combat power, campaign stars, achievement.</summary>
		void Ranks(Account me)
		{
			me.info.rankInfos.Clear();
			foreach (RankType type in new[] { RankType.COMBAT_POWER_TYPE, RankType.LEVEL_STAR_TYPE, RankType.ACHIVE_TYPE })
			{
				List<Account> roles = new List<Account>();
				foreach (Account a in accounts.Values) if (a.info != null) roles.Add(a);
				System.Func<Account, int> value = a => type == RankType.COMBAT_POWER_TYPE ? a.info.combatPower
					: type == RankType.ACHIVE_TYPE ? a.info.achievement : a.info.cards.Sum(c => c.Score);
				roles.Sort((x, y) => value(y).CompareTo(value(x)));
				RankInfo rank = new RankInfo { type = type };
				for (int i = 0; i < roles.Count; i++)
				{
					PlayerRecord r = new PlayerRecord { rank = i + 1, rankValue = value(roles[i]), name = roles[i].info.RoleName, isMale = roles[i].info.isMale,
						level = roles[i].info.level, vipLevel = roles[i].info.vipLevel, union = roles[i].guild != null ? roles[i].guild.info.name : "" };
					if (i < 20) rank.top20Recods.Add(r);
					if (roles[i] == me) rank.myRecord = r;
				}
				me.info.rankInfos.Add(rank);
			}
		}

		ChaterInfo Chater(Account a)
		{
			return new ChaterInfo { uID = a.info.PlayerID, isMale = a.info.isMale, name = a.info.RoleName, vipLevel = a.info.vipLevel,
				level = a.info.level, combatPower = a.info.combatPower, league = a.guild != null ? a.guild.info.name : "" };
		}

		/// <summary>The friend entry for that role, added when absent.</summary>
		FriendInfo Friend(Session s, Account target)
		{
			FriendInfo f = s.Info.friendInfos.Find(x => x.uID == target.info.PlayerID);
			if (f == null) s.Info.friendInfos.Add(f = new FriendInfo { uID = target.info.PlayerID });
			f.name = target.info.RoleName;
			f.level = target.info.level;
			f.vipLevel = target.info.vipLevel;
			f.combatPower = target.info.combatPower;
			f.league = target.guild != null ? target.guild.info.name : "";
			f.isMale = target.info.isMale;
			return f;
		}

		Account Role(long playerID)
		{
			foreach (Account a in accounts.Values)
				if (a.info != null && a.info.PlayerID == playerID) return a;
			return null;
		}

		static Guild MyGuild(Session s)
		{
			if (s.account.guild == null) throw new KeyNotFoundException("not in a guild");
			return s.account.guild;
		}

		Guild GuildOf(long uID)
		{
			Guild g = guilds.Find(x => x.info.uID == uID);
			if (g == null) throw new KeyNotFoundException("no guild " + uID);
			return g;
		}

		static Account Member(Guild g, long playerID)
		{
			Account a = g.members.Find(x => x.info.PlayerID == playerID);
			if (a == null) throw new KeyNotFoundException("no member " + playerID);
			return a;
		}

		/// <summary>Puts a role into a guild; its other connections learn it by SYNC (isInGuild), not the one asking.</summary>
		void Join(Guild g, Account a, int job, Session asking)
		{
			g.members.Add(a);
			g.jobs[a] = job;
			g.info.memnum = g.members.Count;
			a.guild = g;
			a.info.isInGuild = true;
			foreach (Guild other in guilds) other.applicants.Remove(a);
			foreach (Session s in SessionsOf(a)) if (s != asking) Sync(s, "isInGuild");
		}

		void Leave(Guild g, Account a)
		{
			g.members.Remove(a);
			g.jobs.Remove(a);
			g.info.memnum = g.members.Count;
			a.guild = null;
			a.info.isInGuild = false;
			foreach (Session s in SessionsOf(a)) Sync(s, "isInGuild");
		}

		InGuildRep InGuild(Guild g)
		{
			InGuildRep rep = new InGuildRep { isSuccess = true, guildInfo = g.info };
			foreach (Account a in g.members) rep.memberInfos.Add(MemberInfo(a, g.jobs[a]));
			return rep;
		}

		static GuildMemberInfo MemberInfo(Account a, int job)
		{
			return new GuildMemberInfo { uID = a.info.PlayerID, isMale = a.info.isMale, name = a.info.RoleName, level = a.info.level,
				vipLevel = a.info.vipLevel, job = job, combatPower = a.info.combatPower };
		}

		/// <summary>The guild as this role sees it (isApply: it has applied).</summary>
		static GuildInfo GuildView(Session s, Guild g)
		{
			return new GuildInfo { uID = g.info.uID, name = g.info.name, chairman = g.info.chairman, level = g.info.level, memnum = g.info.memnum,
				memlimit = g.info.memlimit, rank = g.info.rank, combatPower = g.info.combatPower, aim = g.info.aim, brief = g.info.brief,
				isApply = g.applicants.Contains(s.account) };
		}

		GuildInfoList GuildPage(Session s, int page)
		{
			int pages = System.Math.Max(1, (guilds.Count + GuildPageSize - 1) / GuildPageSize);
			page = System.Math.Min(System.Math.Max(1, page), pages);
			GuildInfoList list = new GuildInfoList { currPage = page, totalPage = pages };
			for (int i = (page - 1) * GuildPageSize; i < guilds.Count && i < page * GuildPageSize; i++)
				list.guildInfos.Add(GuildView(s, guilds[i]));
			return list;
		}

		GuildInviteList InvitePage(Session s, int page)
		{
			List<GuildInviteInfo> all = s.account.invites;
			int pages = System.Math.Max(1, (all.Count + GuildPageSize - 1) / GuildPageSize);
			page = System.Math.Min(System.Math.Max(1, page), pages);
			GuildInviteList list = new GuildInviteList { currPage = page, totalPage = pages };
			for (int i = (page - 1) * GuildPageSize; i < all.Count && i < page * GuildPageSize; i++)
				list.guildInvites.Add(all[i]);
			return list;
		}
	}
}
