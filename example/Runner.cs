// The example's host: it does the engine's part, loading scene 0 and running a touch script at 60
// frames a second of real time.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

public class Runner {
	static Camera view = new Camera();
	Stopwatch clock = Stopwatch.StartNew();
	long frames;

	public Runner(string prefsFile) {
		PlayerPrefs.Open(prefsFile);
		Engine.scenes = Scenes.names;
		Engine.build = Scenes.Build;
		Engine.Load(0);
	}

	void Frame(params Touch[] touches) {
		Input.touches = touches;
		Engine.Frame();
		Input.touches = new Touch[0];
		frames++;
		long ahead = frames * 1000 / 60 - clock.ElapsedMilliseconds;
		if (ahead > 0)
			Thread.Sleep((int)ahead);
	}

	static Touch At(float x, float y, TouchPhase phase) {
		return new Touch { position = new Vector2(x, y), phase = phase };
	}

	// Runs one line of the script; false when the line can't be read.
	public bool Do(string line) {
		string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (words.Length == 0)
			return true;
		float[] n = new float[words.Length - 1];
		for (int i = 0; i < n.Length; i++)
			if (!float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
				return false;
		switch (words[0] + " " + n.Length) {
		case "wait 1":
			for (int i = 0; i < n[0]; i++)
				Frame();
			return true;
		case "tap 2":
			Frame(At(n[0], n[1], TouchPhase.Began));
			Frame(At(n[0], n[1], TouchPhase.Ended));
			return true;
		case "drag 5":
			Frame(At(n[0], n[1], TouchPhase.Began));
			for (int i = 1; i <= n[4]; i++)
				Frame(At(n[0] + (n[2] - n[0]) * i / n[4], n[1] + (n[3] - n[1]) * i / n[4], TouchPhase.Moved));
			Frame(At(n[2], n[3], TouchPhase.Ended));
			return true;
		case "pause 0":
			Engine.Pause(true);
			Engine.Pause(false);
			return true;
		case "closead 0":
			ChartboostSDK.Chartboost.closeInterstitial();
			return true;
		case "look 0":
			Look();
			return true;
		}
		return false;
	}

	// A line for each object: name, active, world x y, screen x y, scale, sprite, alpha.
	public void Look() {
		foreach (GameObject g in Engine.objects) {
			Vector3 p = g.transform.position, s = view.WorldToScreenPoint(p);
			SpriteRenderer r = g.GetComponent<SpriteRenderer>();
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
				"look {0}: {1}, world {2:0.00} {3:0.00}, screen {4:0} {5:0}, scale {6:0.000}, sprite {7}, alpha {8}",
				g.name, g.activeSelf ? "active" : "inactive", p.x, p.y, s.x, s.y, g.transform.localScale.x,
				r == null || r.sprite == null ? "-" : r.sprite.name, r == null ? "-" : r.color.a.ToString("0.00", CultureInfo.InvariantCulture)));
		}
	}

	// The app quits: the screen is shown once more and the PlayerPrefs are saved.
	public void Quit() {
		Look();
		PlayerPrefs.Save();
	}
}
