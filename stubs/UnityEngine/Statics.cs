// Stand-in for the Unity engine's static services (Screen, Input, Touch, Time, Random, Application,
// PlayerPrefs, Debug): only the members that src/, the example and the tests use. PlayerPrefs are
// kept in a plain text file that the host names.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine {

	public static class Screen {
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets the touches of each frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public static class Time {
		public static float timeScale = 1;
		static Stopwatch clock = Stopwatch.StartNew();

		public static float deltaTime { get { return timeScale / 60f; } }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		// The upper bound is left out.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}

		// Both bounds are taken in.
		public static float Range(float min, float max) {
			return min + (max - min) * (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1));
		}
	}

	// A load happens at the end of the frame.
	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) {
			Engine.pendingLoad = index;
		}

		public static void LoadLevel(string name) {
			LoadLevel(Array.IndexOf(Engine.scenes, name));
		}
	}

	public static class PlayerPrefs {
		static string file;
		static Dictionary<string, int> values = new Dictionary<string, int>();

		// For the host: reads the kept values, if the file is there.
		public static void Open(string path) {
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path)) {
					int at = line.LastIndexOf('=');
					values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
				}
		}

		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
