using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
			if (t.TypeInitializer != null) RunInitializer(t.TypeInitializer);
		}
	}
	// Reflection's Invoke of a type initializer does nothing once it has run; a direct call runs it again.
	static void RunInitializer(ConstructorInfo cctor)
	{
		var dm = new System.Reflection.Emit.DynamicMethod("cctor", null, Type.EmptyTypes, cctor.Module, true);
		var il = dm.GetILGenerator();
		il.Emit(System.Reflection.Emit.OpCodes.Call, cctor);
		il.Emit(System.Reflection.Emit.OpCodes.Ret);
		dm.Invoke(null, null);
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
