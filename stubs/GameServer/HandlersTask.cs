// The game server stand-in (stubs/GameServer): answers to the task book (claiming, daily tasks,
// refreshing) and the sign-in rewards. Tasks live beside the record; new ones go out as SYNC_TASK_INFO.
using System.Collections.Generic;
using pb;

namespace GameServer
{
	public partial class Server
	{
		void AddTaskHandlers()
		{
			On<TaskInfo>(PacketID.PACKET_GET_TASK_REWARD_REQ, (s, r) =>
			{
				Task(s, r.uID).isFinished = true;
				s.account.tasks.RemoveAll(t => t.uID == r.uID);
				if (s.Info.dailyTaskuID == r.uID) s.Info.dailyTaskuID = -1;
				Send(s, PacketID.PACKET_GET_TASK_REWARD_REP, Ok());
			});
			On<TaskInfo>(PacketID.PACKET_GET_DAILY_TASK_REQ, (s, r) =>
			{
				s.Info.dailyTaskuID = Task(s, r.uID).uID;
				Send(s, PacketID.PACKET_GET_DAILY_TASK_REP, Ok());
			});
			On<TaskInfo>(PacketID.PACKET_FINISH_DAILY_TASK_REQ, (s, r) =>
			{
				TaskInfo t = Task(s, r.uID);
				t.isFinished = true;
				t.process = t.processLimit;
				s.Info.dailyTaskuID = -1;
				Send(s, PacketID.PACKET_FINISH_DAILY_TASK_REP, Ok());
			});
			On<TaskInfo>(PacketID.PACKET_DROP_DAILY_TASK_REQ, (s, r) =>
			{
				Task(s, r.uID);
				s.Info.dailyTaskuID = -1;
				Send(s, PacketID.PACKET_DROP_DAILY_TASK_REP, Ok());
			});
			// New daily tasks in place of the old ones, pushed one by one after the reply: the five
			// of the list, the accepted one (kept) first and new ones after it.
			On<TaskInfo>(PacketID.PACKET_DAILY_TASK_REFRESH_REQ, (s, r) =>
			{
				s.account.tasks.RemoveAll(t => t.type == TaskType.DAY_TYPE && t.uID != s.Info.dailyTaskuID);
				s.Info.nextFreshTime = WorkSeconds;
				Send(s, PacketID.PACKET_DAILY_TASK_REFRESH_REP, new DailyTaskRefreshRep { isSuccess = true, nextFreshTime = s.Info.nextFreshTime });
				List<TaskInfo> list = s.account.tasks.FindAll(t => t.type == TaskType.DAY_TYPE);
				for (int star = list.Count + 1; star <= 5; star++)
				{
					TaskInfo t = NewTask(TaskType.DAY_TYPE, star, "Daily task " + star);
					s.account.tasks.Add(t);
					list.Add(t);
				}
				foreach (TaskInfo t in list)
					Send(s, PacketID.PACKET_SYNC_TASK_INFO, t);
			});
			On<GetRewardReq>(PacketID.PACKET_GET_7REWARD_REQ, (s, r) =>
			{
				s.Info.weekRewards.rewardInfo.received = true;
				Send(s, PacketID.PACKET_GET_7REWARD_REP, Ok());
			});
			// Day 1..30 of the month's rewards, 31 the reward for the whole cycle.
			On<GetRewardReq>(PacketID.PACKET_GET_30REWARD_REQ, (s, r) =>
			{
				DailyReward month = s.Info.dailyReward;
				RewardInfo reward = r.day == 31 ? month.cycleReward : r.day >= 1 && r.day <= month.rewardInfos.Count ? month.rewardInfos[r.day - 1] : null;
				if (reward == null) throw new KeyNotFoundException("no reward for day " + r.day);
				if (!reward.received && r.day != 31) month.count++;
				reward.received = true;
				Send(s, PacketID.PACKET_GET_30REWARD_REP, Ok());
			});
		}

		static TaskInfo Task(Session s, long uID)
		{
			TaskInfo t = s.account.tasks.Find(x => x.uID == uID);
			if (t == null) throw new KeyNotFoundException("no task " + uID);
			return t;
		}
	}
}
