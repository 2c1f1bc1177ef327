/*
 * Builds a particle object and a camera aimed at it, then runs one frame per input line. Each line
 * sets the static Time and Input values before any script runs. On the first frame Start is called
 * on both scripts. Each frame then calls particle Update, camera Update and camera LateUpdate, and
 * reports emitter and camera state. Main repeats this for each console line until input ends.
 */
using System;
using System.Linq;
using UnityEngine;

// The example host: it does the engine's part for the two scripts.
public class Host
{
	public ParticleEmitter emitter;
	public rampDownParticle particle;
	public camRot cam;
	bool started;

	public Host()
	{
		var fx = new GameObject();
		emitter = fx.AddComponent<ParticleEmitter>();
		emitter.minEmission = 10;
		emitter.maxEmission = 20;
		particle = fx.AddComponent<rampDownParticle>();
		particle.delayTime = 1;
		particle.delayPlusTime = 0.5f;
		var camera = new GameObject();
		camera.transform.eulerAngles = new Vector3(350, 0, 0);
		cam = camera.AddComponent<camRot>();
		cam.target = fx.transform;
	}

	// One frame from "deltaTime scroll ax ay az" and "phase x y dx dy" for each touch.
	public string Frame(string line)
	{
		var t = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Func<int, float> n = i => float.Parse(t[i]);
		Time.deltaTime = n(0);
		Input.axes["Mouse ScrollWheel"] = n(1);
		Input.acceleration = new Vector3(n(2), n(3), n(4));
		// The first five tokens are the frame header, and each later group of five is one touch.
		// For example, 15 tokens give 15/5-1 = 2 touches, read from indices 5 and 10. Leftover
		// tokens that do not fill a group are dropped by the integer division.
		Input.touches = Enumerable.Range(1, t.Length / 5 - 1).Select(i => new Touch { phase = Enum.Parse<TouchPhase>(t[i * 5]), position = new Vector2(n(i * 5 + 1), n(i * 5 + 2)), deltaPosition = new Vector2(n(i * 5 + 3), n(i * 5 + 4)) }).ToArray();
		// Start runs only after the first line's inputs are in place, so it sees that frame's
		// acceleration.
		if (!started)
		{
			started = true;
			particle.Start();
			cam.Start();
		}
		particle.Update();
		cam.Update();
		cam.LateUpdate();
		return $"emit {emitter.emit} emission {emitter.minEmission} {emitter.maxEmission} x {cam.x} y {cam.y} distance {cam.distanceCurrent} position {cam.transform.position} accel {cam.getAccelerometer(Input.acceleration)}";
	}

	public static void Main()
	{
		var host = new Host();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(host.Frame(line));
		}
	}
}
