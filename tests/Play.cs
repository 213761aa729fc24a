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
