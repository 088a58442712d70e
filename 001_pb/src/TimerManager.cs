/*
 * Runs interval timers from GameController.Update. Register queues a timer in addsTimers, and
 * Update advances and fires the live timers in timer_manager, then moves queued timers in and
 * removes finished, failed or unregistered ones. Buffering the adds and removals leaves both
 * dictionaries unchanged while they are enumerated, so callbacks may register or unregister
 * timers. A new timer gains no time in the Update that moves it in, so its first interval starts
 * counting from the next Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimerInfo
{
	public uint timerID;                          // 计时器ID
	public float totalElapseTime;                 // 总共经过的时间
	public float elapseTime;                 // 经过的时间
	public float lastRunElapse;                 // 上次执行的时间
	public float time;                  // 间隔时间
	public Callback<uint, float, float> callback; // 回调
    public Callback simpleCallback; // 回调
	/// <summary>
	/// The number of fires left; zero or a negative value means the timer repeats until it is
	/// unregistered.
	/// </summary>
	public int Frequency;                       // 触发次数
	public bool isUnRegister;
}

public class TimerManager
{
    static private Dictionary<uint, TimerInfo> timer_manager = new Dictionary<uint, TimerInfo>();
    static private Dictionary<uint, TimerInfo> addsTimers = new Dictionary<uint,TimerInfo>();
    /// <summary>
    /// IDs start at 100 and only increase; Clear does not reset them.
    /// </summary>
    static private uint g_timerID = 100;

    public static uint Register(float interval, Callback<uint, float, float> callback, int Frequency)
    {
        TimerInfo timer = new TimerInfo();
        timer.time = interval;
        timer.callback = callback;
        timer.Frequency = Frequency;
        timer.timerID = g_timerID;
        timer.elapseTime = 0;
        timer.totalElapseTime = 0;
        timer.lastRunElapse = 0;
        addsTimers.Add(timer.timerID, timer);

        g_timerID++;
        return timer.timerID;
    }

    public static uint Register(float interval, Callback callback, int Frequency = 1)
    {
        TimerInfo timer = new TimerInfo();
        timer.time = interval;
        timer.simpleCallback = callback;
        timer.Frequency = Frequency;
        timer.timerID = g_timerID;
        timer.elapseTime = 0;
        timer.totalElapseTime = 0;
        timer.lastRunElapse = 0;
        addsTimers.Add(timer.timerID, timer);

        g_timerID++;
        return timer.timerID;
    }

    /// <summary>
    /// Only sets a flag, and the timer is dropped during a later Update, whether it is still queued
    /// or already live. Unknown IDs are ignored.
    /// </summary>
    public static void UnRegister(uint timerID)
    {
        if (addsTimers.ContainsKey(timerID))
        {
            addsTimers[timerID].isUnRegister = true;
        }

        if (!timer_manager.ContainsKey(timerID))
        {
            return;
        }

        timer_manager[timerID].isUnRegister = true;
    }

    private static List<uint> delTimers = new List<uint>();
    public static void Update(float deltaTime)
    {
        // Global.pausedTime is added to each frame's delta, and it is subtracted from elapseTime
        // again when a timer fires.
        deltaTime += Global.pausedTime;
        foreach (var iter in timer_manager)
        {
            uint timer_id = iter.Key;
            TimerInfo timer = iter.Value;

            if (timer.isUnRegister)
            {
                delTimers.Add(timer_id);
                continue;
            }

            //计算经过的时间  
            timer.elapseTime += deltaTime;
            timer.totalElapseTime += deltaTime;
            if (timer.elapseTime >= timer.time)
            {
                {
                    // The excess over the interval carries into the next period; e.g. with
                    // interval 1, pausedTime 0 and deltas of 0.4, elapseTime goes 0.4, 0.8, 1.2,
                    // then the timer fires and keeps 0.2. A timer fires at most once per Update,
                    // even after a long frame.
                    timer.elapseTime -= timer.time + Global.pausedTime;
                    if (timer.simpleCallback != null)
                    {
                        try
                        {
                            timer.simpleCallback();
                        }
                        catch (System.Exception e)
                        {
                            Debug.Log("################### TimerManager::Update() " + e.ToString());
                            delTimers.Add(timer_id);
                            // A callback that throws gets its timer removed, and the Frequency
                            // count and lastRunElapse update are skipped.
                            continue;
                        }
                    }
                    if (timer.callback != null)
                    {
                        try
                        {
                            // Passes the id, the time since the previous fire and the total time;
                            // e.g. a first fire at total 1.2 passes 1.2 for both.
                            timer.callback(timer_id, timer.totalElapseTime - timer.lastRunElapse, timer.totalElapseTime);
                        }
                        catch (System.Exception e)
                        {
                            Debug.Log("################### TimerManager::Update() " + e.ToString());
                            delTimers.Add(timer_id);
                            continue;
                        }
                    }
                    timer.lastRunElapse = timer.totalElapseTime;  //记录上次预算的时间
                    if (timer.Frequency > 0)
                    {
                        timer.Frequency--;
                        if (timer.Frequency == 0)
                        {
                            delTimers.Add(timer_id);
                        }
                    }
                }
            }
        }
        // 增加新元素
        foreach (var item in addsTimers)
        {
            timer_manager.Add(item.Key, item.Value);
        }
        addsTimers.Clear();
        foreach (uint timer_id in delTimers)
        {
            timer_manager.Remove(timer_id);
        }
        delTimers.Clear();
    }

    /// <summary>
    /// Drops every timer, queued or live, along with any pending removals.
    /// </summary>
    public static void Clear()
    {
        timer_manager.Clear();
        addsTimers.Clear();
        delTimers.Clear();
    }
}
