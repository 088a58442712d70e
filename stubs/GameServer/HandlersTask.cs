// The game server stand-in (stubs/GameServer): answers to the task book (claiming, daily tasks,
// refreshing) and the sign-in rewards. Tasks live beside the record; new ones go out as SYNC_TASK_INFO.
// A task no longer there (claimed already) or not done, or a sign-in reward taken already, is refused
// with the paired reply; a sign-in reward goes into the backpack (SYNC itemsInBackpack).
using System;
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
				TaskInfo done = Task(s, r.uID);
				if (done.process < done.processLimit) throw new InvalidOperationException("task " + r.uID + " is not done");
				done.isFinished = true;
				s.account.tasks.RemoveAll(t => t.uID == r.uID);
				if (s.Info.dailyTaskuID == r.uID) s.Info.dailyTaskuID = -1;
				Send(s, PacketID.PACKET_GET_TASK_REWARD_REP, Ok());
			}, r => PacketID.PACKET_GET_TASK_REWARD_REP);
			On<TaskInfo>(PacketID.PACKET_GET_DAILY_TASK_REQ, (s, r) =>
			{
				s.Info.dailyTaskuID = Task(s, r.uID).uID;
				Send(s, PacketID.PACKET_GET_DAILY_TASK_REP, Ok());
			}, r => PacketID.PACKET_GET_DAILY_TASK_REP);
			On<TaskInfo>(PacketID.PACKET_FINISH_DAILY_TASK_REQ, (s, r) =>
			{
				TaskInfo t = Task(s, r.uID);
				t.isFinished = true;
				t.process = t.processLimit;
				s.Info.dailyTaskuID = -1;
				Send(s, PacketID.PACKET_FINISH_DAILY_TASK_REP, Ok());
			}, r => PacketID.PACKET_FINISH_DAILY_TASK_REP);
			On<TaskInfo>(PacketID.PACKET_DROP_DAILY_TASK_REQ, (s, r) =>
			{
				Task(s, r.uID);
				s.Info.dailyTaskuID = -1;
				Send(s, PacketID.PACKET_DROP_DAILY_TASK_REP, Ok());
			}, r => PacketID.PACKET_DROP_DAILY_TASK_REP);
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
			// The week's check-in: today's reward (the week's reward of day currIndex).
			On<GetRewardReq>(PacketID.PACKET_GET_7REWARD_REQ, (s, r) =>
			{
				WeekReward week = s.Info.weekRewards;
				if (week.rewardInfo.received) throw new InvalidOperationException("this week's check-in is taken");
				week.rewardInfo.received = true;
				Send(s, PacketID.PACKET_GET_7REWARD_REP, Ok());
				Rewards(s, week.rewardInfo.rewards.GetRange(week.currIndex - 1, 1));
			}, r => PacketID.PACKET_GET_7REWARD_REP);
			// Day 1..30 of the month's rewards, 31 the reward for the whole cycle.
			On<GetRewardReq>(PacketID.PACKET_GET_30REWARD_REQ, (s, r) =>
			{
				DailyReward month = s.Info.dailyReward;
				RewardInfo reward = r.day == 31 ? month.cycleReward : r.day >= 1 && r.day <= month.rewardInfos.Count ? month.rewardInfos[r.day - 1] : null;
				if (reward == null) throw new KeyNotFoundException("no reward for day " + r.day);
				if (reward.received) throw new InvalidOperationException("day " + r.day + " is taken");
				if (r.day != 31) month.count++;
				reward.received = true;
				Send(s, PacketID.PACKET_GET_30REWARD_REP, Ok());
				Rewards(s, reward.rewards);
			}, r => PacketID.PACKET_GET_30REWARD_REP);
		}

		/// <summary>Puts rewards (items) into the backpack and syncs it.</summary>
		void Rewards(Session s, List<ObjectInfo> rewards)
		{
			foreach (ObjectInfo o in rewards) Items(s, o.ID, o.count);
			Sync(s, "itemsInBackpack");
		}

		static TaskInfo Task(Session s, long uID)
		{
			TaskInfo t = s.account.tasks.Find(x => x.uID == uID);
			if (t == null) throw new KeyNotFoundException("no task " + uID);
			return t;
		}
	}
}
