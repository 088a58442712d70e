// The game server stand-in (stubs/GameServer): answers to the city-building requests. A building is
// put into upgrading state with an end time, finished (level + 1) or set back to idle; no costs.
using System.Collections.Generic;
using pb;

namespace GameServer
{
	public partial class Server
	{
		void AddBuildHandlers()
		{
			On<BuildOperateReq>(PacketID.PACKET_BUILD_OP_REQ, (s, r) =>
				Send(s, PacketID.PACKET_BUILD_OP_REP, new BuildOperateRep { isSuccess = true, buildInfo = Begin(City(s, r.uID, r.ID)) }));
			On<BuildOperateReq>(PacketID.PACKET_BUILD_OP_FINISH_REQ, (s, r) =>
				Send(s, PacketID.PACKET_BUILD_OP_FINISH_REP, new BuildOperateCompleteRep { isSuccess = true, buildInfo = Finish(City(s, r.uID, r.ID)) }));
			On<BuildSpeedUpReq>(PacketID.PACKET_BUILD_SPEED_UP_REQ, (s, r) =>
				Send(s, PacketID.PACKET_BUILD_SPEED_UP_REP, new BuildSpeedUpRep { isSuccess = true, buildInfo = Finish(City(s, r.uID, 0)) }));
			On<BuildCancelReq>(PacketID.PACKET_BUILD_CANCEL_REQ, (s, r) =>
				Send(s, PacketID.PACKET_BUILD_CANCEL_REP, new BuildCancelRep { isSuccess = true, buildInfo = Idle(City(s, r.uID, 0)) }));
		}

		BuildInfo City(Session s, long uID, int id)
		{
			return Find(s.Info.buildInfos, uID, id);
		}

		/// <summary>The building with that uID (or, when uID is 0, that ID); a request for another fails.</summary>
		static BuildInfo Find(List<BuildInfo> list, long uID, int id)
		{
			BuildInfo b = list.Find(x => uID != 0 ? x.uID == uID : x.ID == id);
			if (b == null) throw new KeyNotFoundException("no building " + (uID != 0 ? uID : id));
			return b;
		}

		/// <summary>Upgrading: running, with the end time stored.</summary>
		BuildInfo Begin(BuildInfo b)
		{
			b.isOperate = true;
			b.totalUpgradeTime = WorkSeconds;
			b.updateLeftTime = WorkSeconds;
			b.startUpgradeTimestamp = Now();
			b.endUpgradeTimestamp = Now() + WorkSeconds;
			return b;
		}

		/// <summary>Finished: one level up, idle. A building not upgrading stays as it is.</summary>
		BuildInfo Finish(BuildInfo b)
		{
			if (b.isOperate) b.level++;
			return Idle(b);
		}

		BuildInfo Idle(BuildInfo b)
		{
			b.isOperate = false;
			b.updateLeftTime = 0;
			b.startUpgradeTimestamp = 0;
			b.endUpgradeTimestamp = 0;
			return b;
		}
	}
}
