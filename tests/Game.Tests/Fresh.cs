using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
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
}
