/*
 * Checks HHFtimer's countdown, calling Update by reflection, and the time text built from it.
 * Tests run one at a time because they share static fields.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TimerTests {
	[Fact]
	public void UpdateCountsDownAndStopsAtZero(){
		HHFtimer timer = new HHFtimer();
		MethodInfo update = typeof(HHFtimer).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
		pubvar.timeRemaining = 1f;
		Time.deltaTime = 0.75f;
		update.Invoke(timer, null);
		Assert.Equal(0.25f, pubvar.timeRemaining);
		Assert.False(timer.TestXOver());
		// From 0.25, one step reaches -0.5 and the next leaves it there, so counting stops at or
		// below zero.
		update.Invoke(timer, null);
		update.Invoke(timer, null);
		Assert.Equal(-0.5f, pubvar.timeRemaining);
		Assert.True(timer.TestXOver());
	}

	[Fact]
	public void CalTimeStrShowsTimeLeftThenTimeUsed(){
		pubvar myPubvar = new pubvar();
		pubvar.xEnd = false;
		pubvar.timeRemaining = 125.7f;
		// 125.7 seconds left shows as 02:05 after StrTable[1]. Once ended, oxs[2, 2], here 61,
		// shows as 01:01 after StrTable[2].
		Assert.Equal(pubvar.StrTable[1] + "02:05", myPubvar.CalTimeStr(new HHFtimer(), 2));
		pubvar.xEnd = true;
		pubvar.oxs[2, 2] = 61;
		Assert.Equal(pubvar.StrTable[2] + "01:01", myPubvar.CalTimeStr(new HHFtimer(), 2));
	}
}
