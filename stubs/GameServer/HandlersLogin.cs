// The game server stand-in (stubs/GameServer): answers to the login requests (server list, login,
// role creation, logout, guide step) and the pushes that follow a login.
using pb;

namespace GameServer
{
	public partial class Server
	{
		void AddLoginHandlers()
		{
			On<EmptyPacket>(PacketID.PACKET_SERVERS_INFO_REQ, (s, r) =>
			{
				ServerList list = new ServerList();
				list.servers.Add(new pb.Server { ID = 1, status = ServerStatus.Open, name = ServerName });
				Send(s, PacketID.PACKET_SERVERS_INFO_REP, list);
			});
			// An unknown account is opened with the password given; a known one must give it again.
			// Guests (by account, else device) are kept apart from password accounts and need none.
			On<LoginReq>(PacketID.PACKET_LOGIN_REQ, (s, r) =>
			{
				string name = r.isGuest ? "guest:" + (string.IsNullOrEmpty(r.account) ? r.deviceID : r.account) : r.account ?? "";
				Account a;
				if (!accounts.TryGetValue(name, out a))
					accounts[name] = a = new Account { name = name, password = r.password };
				else if (!r.isGuest && a.password != r.password)
				{
					Send(s, PacketID.PACKET_LOGIN_REP, new LoginRep { isSucceed = false, loginReq = r });
					Fail(s, PacketID.PACKET_LOGIN_REQ, "wrong password");
					return;
				}
				s.account = a;
				if (a.info != null) CountDown(a);
				Send(s, PacketID.PACKET_LOGIN_REP, new LoginRep { isSucceed = true, loginReq = r, isHaveRole = a.info != null,
					ServerTimer = UnixTime(), playerInfo = a.info });
				if (a.info != null) AfterLogin(s);
			});
			On<CreateRoleReq>(PacketID.PACKET_CREATE_ROLE_REQ, (s, r) =>
			{
				Account a = s.account;
				if (a == null && !accounts.TryGetValue(r.account ?? "", out a))
					accounts[r.account ?? ""] = a = new Account { name = r.account ?? "" };
				if (a.info != null || string.IsNullOrEmpty(r.RoleName) || FindRole(r.RoleName) != null)
				{
					Send(s, PacketID.PACKET_CREATE_ROLE_REP, new CreateRoleRep { isSucceed = false });
					Fail(s, PacketID.PACKET_CREATE_ROLE_REQ, a.info != null ? "the account has a role" : "the name is taken or empty");
					return;
				}
				s.account = a;
				a.info = NewPlayer(r);
				NewTasks(a);
				Send(s, PacketID.PACKET_CREATE_ROLE_REP, new CreateRoleRep { isSucceed = true, ServerTimer = UnixTime(), playerInfo = a.info });
				AfterLogin(s);
			});
			On<EmptyPacket>(PacketID.PACKET_LOGIN_OUT_REQ, (s, r) =>
			{
				Send(s, PacketID.PACKET_LOGIN_OUT_REP, Ok());
				s.account = null;
			});
			// PLAYER_GUIDE_REQ has no reply: the step is only stored.
			On<PlayerGuideReq>(PacketID.PACKET_PLAYER_GUIDE_REQ, (s, r) => s.Info.nowPlayerGuideID = r.newPlayerStep);
		}

		/// <summary>After a login with a role: the standings (SYNC rankInfos) and the tasks (SYNC_TASK_INFO, one per task).</summary>
		void AfterLogin(Session s)
		{
			Ranks(s.account);
			Sync(s, "rankInfos");
			foreach (TaskInfo task in s.account.tasks)
				Send(s, PacketID.PACKET_SYNC_TASK_INFO, task);
		}

		/// <summary>Brings the stored left times of the record's running jobs up to now (from their stored end times).</summary>
		void CountDown(Account a)
		{
			PlayerInfo p = a.info;
			foreach (BuildInfo b in p.buildInfos) if (b.isOperate) b.updateLeftTime = Left(b.endUpgradeTimestamp);
			foreach (BuildInfo b in p.resourceInfos) if (b.isOperate) b.updateLeftTime = Left(b.endUpgradeTimestamp);
			foreach (BuildInfo b in p.techInProduc.technologyInfos) if (b.isOperate) b.updateLeftTime = Left(b.endUpgradeTimestamp);
			// Only the head of a queue runs.
			foreach (InProdutionWarship line in new[] { p.warshipInProduc, p.warshipInProduc2, p.warshipInUpdate })
				if (line.warShipsInProduction.Count > 0) line.warShipsInProduction[0].leftTime = Left(line.warShipsInProduction[0].endUpgradeTimestamp);
			if (p.itemInProduc.itemsInProduction.Count > 0)
				p.itemInProduc.itemsInProduction[0].leftTime = Left(p.itemInProduc.itemsInProduction[0].endUpgradeTimestamp);
			foreach (MotherShipInfo m in p.motherShipInfos)
				if (m.status == MotherShipStatus.Prodution) m.leftTime = Left(a.motherShipEnds[m.uID]);
		}

		int Left(float end)
		{
			return System.Math.Max(0, (int)(end - Now()));
		}
	}
}
