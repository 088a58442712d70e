/*
 * Displays a seconds countdown in a label, ticking once per second through TimerManager until
 * Destroy unregisters the timer.
 */
using UnityEngine;

/// <summary>
/// 倒计时服务器时间控制
/// </summary>
public class CountdownTimeCtrl
{
    UILabel lab;
    int timeCount;
    uint timeID;

    public CountdownTimeCtrl(UILabel _lab)
    {
        lab = _lab;
        lab.text = string.Empty;
    }

    public void StartTimer(int _timeCount)
    {
        timeCount = _timeCount;
        // Called once directly so the label shows the start value before the first tick; each call
        // displays the current value, then decrements it.
        onTime();
        timeID = TimerManager.Register(1, onTime, timeCount);


    }
    void onTime()
    {
        lab.text = Func.GetFormatTime(timeCount);
        timeCount--;
    }

    public void Destroy()
    {
        TimerManager.UnRegister(timeID);
    }
}
