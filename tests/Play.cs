// Runs the start in-process as a new process would: the game's static state is set back, the
// output is caught, and the PlayerPrefs are a file of the test's own.
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play {
	public StringWriter output;
	public string prefs = Path.GetTempFileName();
	public Runner runner;

	public Play(params string[] keptPrefs) {
		File.WriteAllLines(prefs, keptPrefs);
		Start();
	}

	public void Start() {
		foreach (Type t in typeof(Engine).Assembly.GetTypes())
			if (!t.ContainsGenericParameters) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly)
						f.SetValue(null, null);
				if (t.TypeInitializer != null) {
					// Reflection runs a type initializer only once, so it is called from IL.
					DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, t.Module, true);
					init.GetILGenerator().Emit(OpCodes.Call, t.TypeInitializer);
					init.GetILGenerator().Emit(OpCodes.Ret);
					init.Invoke(null, null);
				}
			}
		Console.SetOut(output = new StringWriter());
		runner = new Runner(prefs);
	}

	public Play Run(string script) {
		foreach (string line in script.Split(';'))
			Assert.True(runner.Do(line), line);
		return this;
	}

	// From the start into a round, with the spawner kept off so that only the test's disks come.
	public static Play Round(string menu = "wait 5") {
		return new Play().IntoRound(menu);
	}

	public Play IntoRound(string menu = "wait 5") {
		Run(menu + ";tap 476 320");
		Until(2);
		Find("Spawner").SetActive(false);
		return this;
	}

	public Play Until(int scene) {
		for (int i = 0; i < 200 && Application.loadedLevel != scene; i++)
			Run("wait 1");
		return this;
	}

	// A black disk ends the round, and the game-over screen comes.
	public Play ToGameOver() {
		Throw("black");
		return Until(3);
	}

	// The next Random.Range(0, 7) of the engine gives 1, an ad on Replay, or not.
	public static void Seed(bool ad) {
		int seed = 0;
		while ((new System.Random(seed).Next(0, 7) == 1) != ad)
			seed++;
		UnityEngine.Random.seed = seed;
	}

	public GameObject Spawn(string prefab, float x, float y) {
		InitiatePrefabs spawner = Find("Spawner").GetComponent<InitiatePrefabs>();
		GameObject original = prefab == "blue" ? spawner.blue_disk : prefab == "red" ? spawner.red_disk : spawner.black_disk;
		return (GameObject)UnityEngine.Object.Instantiate(original, new Vector3(x, y, 0), Quaternion.identity);
	}

	// Sends a moving disk, one frame on, to where it meets the other object on the frame after;
	// both keep that frame's step. A disk that has just come takes its first step in that frame.
	public void Meet(GameObject disk, GameObject other, float scale = 0) {
		Vector3 from = disk.transform.position, otherFrom = other.transform.position;
		Run("wait 1");
		if (scale > 0)
			disk.transform.localScale = new Vector3(scale, scale, 1);
		Vector3 otherAt = other.transform.position;
		disk.transform.position = otherAt + (otherAt - otherFrom) - (disk.transform.position - from);
		Run("wait 1");
	}

	// A disk from the program's own prefab, of the given scale, thrown onto the player.
	public void Throw(string prefab, float scale = 0) {
		Meet(Spawn(prefab, -6, -4), Find("Player"), scale);
	}

	public float Scale(string name) {
		return Find(name).transform.localScale.x;
	}

	public string Text { get { return output.ToString(); } }

	public GameObject Find(string name) {
		return Engine.objects.Find(g => g.name == name);
	}

	public Vector3 At(string name) {
		return Find(name).transform.position;
	}

	public string SpriteOf(string name) {
		Sprite sprite = Find(name).GetComponent<SpriteRenderer>().sprite;
		return sprite == null ? "" : sprite.name;
	}

	public float AlphaOf(string name) {
		return Find(name).GetComponent<SpriteRenderer>().color.a;
	}

	public string Prefs { get { return File.ReadAllText(prefs); } }
}
