using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh install: no objects, static state as at launch, an empty PlayerPrefs file.
public static class Fresh
{
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");

	public static void Start(string scene = null)
	{
		Engine.Reset();
		ResetStatics();
		File.Delete(prefs);
		PlayerPrefs.FilePath = prefs;
		Scenes.Install();
		if (scene != null) Engine.LoadNow(scene);
	}

	// Puts the project's static fields back to their launch values, as a new run of the program would.
	static void ResetStatics()
	{
		foreach (Type t in typeof(Scenes).Assembly.GetTypes())
		{
			if (t.Namespace != null || t.ContainsGenericParameters || t.Name.StartsWith("<") || t == typeof(Scenes)) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null) RunTypeInitializer(t);
		}
	}

	// Runs the static initializer again; reflection's Invoke does nothing once it has run.
	static void RunTypeInitializer(Type t)
	{
		var run = new DynamicMethod("cctor", null, Type.EmptyTypes, t.Module, true);
		ILGenerator il = run.GetILGenerator();
		il.Emit(OpCodes.Call, t.TypeInitializer);
		il.Emit(OpCodes.Ret);
		run.Invoke(null, null);
	}

	// Runs frames for that game time and fails on any error the scripts logged or threw.
	public static void Wait(float seconds)
	{
		Engine.Run(seconds);
		NoErrors();
	}

	public static void NoErrors()
	{
		Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
	}

	// The scene loaded, then frames for that game time.
	public static void Load(string scene, float seconds = 1)
	{
		Engine.LoadNow(scene);
		Wait(seconds);
	}

	// The map of a first run, with the saved values given put in before it loads.
	public static void Map(params (string key, int value)[] saved)
	{
		Start();
		foreach (var s in saved) PlayerPrefs.SetInt(s.key, s.value);
		Load("Level_Main");
	}

	// A level played and left: its HUD reads the level's numbers from its name, which the map then goes by.
	public static void Play(string level)
	{
		Engine.LoadNow(level);
		Assert.NotEqual(0, Level_Singleton._levelMode);
	}

	// A new run on the same PlayerPrefs file: the frame's end writes the file, the statics go back
	// to their launch values, the file is put back, and the map's one-time load reads it.
	public static void Restart()
	{
		Engine.Frame();
		string saved = File.ReadAllText(prefs);
		Start();
		File.WriteAllText(prefs, saved);
		Data_Singleton.LoadAllOfSingletonData();
	}

	// That many seconds before now, as the game saves a time; taken in the first half of a second so
	// that whole seconds counted from it do not move while the test runs.
	public static string Ago(int seconds)
	{
		if (DateTime.Now.Millisecond > 500) Thread.Sleep(1010 - DateTime.Now.Millisecond);
		return DateTime.Now.AddSeconds(-seconds).ToString();
	}

	// What a button's On Click does, as the start's press, with no error; a typed command of the start.
	public static void Press(string handler, string argument = null)
	{
		global::Start.Press(handler, argument);
		NoErrors();
	}
	public static void Do(string line) { global::Start.Command(line); }

	public static T Find<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }
	public static string Text(string path) { return Find<UILabel>(path).text; }
	public static bool Shown(string path) { return GameObject.Find(path) != null; }

	// A tap on the world point (x, z), seen through the level's camera above the hero (scenes/Level.cs).
	public static void TapAt(float x, float z)
	{
		Vector3 cam = UnityEngine.Object.FindObjectOfType<NewCamera_Switch>().transform.position;
		Input.Tap(640 + 10 * (x - cam.x), 360 + 10 * (z - cam.z));
	}
}
