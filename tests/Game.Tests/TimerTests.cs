using UnityEngine;
using Xunit;

/// <summary>TimerManager's firing rules (first-commit code).</summary>
public class TimerTests
{
	public TimerTests() { Host.Reset(); TimerManager.Clear(); Global.pausedTime = 0; }

	[Fact]
	public void TimerFiresItsFrequencyThenStopsAndUnregisterStopsIt()
	{
		int twice = 0, once = 0, stopped = 0, throws = 0;
		TimerManager.Register(1f, () => twice++, 2);
		TimerManager.Register(1f, () => once++);          // the two-argument form fires once
		uint id = TimerManager.Register(1f, () => stopped++, -1);
		TimerManager.Register(1f, () => { throws++; throw new System.Exception("boom"); }, -1);
		TimerManager.Update(0.5f);                        // new timers join at the end of an Update
		TimerManager.UnRegister(id);
		for (int i = 0; i < 10; i++) TimerManager.Update(0.6f);
		Assert.Equal(2, twice);
		Assert.Equal(1, once);
		Assert.Equal(0, stopped);
		Assert.Equal(1, throws);                           // a throwing timer is removed
	}
}
