/*
 * Each test builds a new Host, feeds it frame lines in order through Run, and checks emitter or
 * camera fields. Still is a quarter-second frame with no scroll, acceleration (0,0,-1) and no
 * touches.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
	const string Still = "0.25 0 0 0 -1";

	static Host Run(params string[] lines)
	{
		var host = new Host();
		foreach (var line in lines)
		{
			host.Frame(line);
		}
		return host;
	}

	[Fact]
	public void particleWaitsEmitsThenFades()
	{
		Assert.False(Run(Still).emitter.emit);
		// Each Still frame adds 0.25 seconds, so 8 frames make 2 seconds and 12 frames make 3
		// seconds.
		var host = Run(Enumerable.Repeat(Still, 8).ToArray());
		Assert.True(host.emitter.emit);
		Assert.Equal(5, host.emitter.minEmission);
		Assert.Equal(0, Run(Enumerable.Repeat(Still, 12).ToArray()).emitter.maxEmission);
	}

	[Fact]
	public void dragTurnsOnlyInsideTouchArea()
	{
		Assert.Equal(1, Run(Still + " Began 400 500 0 0", Still + " Moved 490 500 0 0").cam.x);
		// The drag is the same as in the line above, but at y 50, and the test expects a different
		// turn.
		Assert.Equal(-0.5f, Run(Still + " Began 400 50 0 0", Still + " Moved 490 50 0 0").cam.x);
	}

	[Fact]
	public void scrollAndPinchZoomWithinLimits()
	{
		Assert.Equal(10.5f, Run("0.25 2 0 0 -1").cam.distanceCurrent);
		// The two touches move apart, and a wide spread in the next frame is expected to stop at
		// distance 10.
		var host = Run("0.25 -9 0 0 -1", Still + " Moved 300 300 -1 0 Moved 500 300 1 0");
		Assert.Equal(14, host.cam.distanceCurrent);
		host.Frame(Still + " Moved 300 300 -20 0 Moved 500 300 20 0");
		Assert.Equal(10, host.cam.distanceCurrent);
	}

	[Fact]
	public void accelerometerIsCalibratedOnStart()
	{
		var v = Run(Still).cam.getAccelerometer(new Vector3(0, 0, -1));
		Assert.Equal(1, v.x, 3);
		Assert.Equal(0, v.z, 3);
	}

	[Fact]
	public void clampAngleWrapsBy360()
	{
		Assert.Equal(-10, camRot.ClampAngle(350, -40, 80));
		Assert.Equal(80, camRot.ClampAngle(-190, -40, 80));
	}
}
