// Helpers of the scene builders: objects by path, components, prefabs and the data files under Resources/.
using System;
using UnityEngine;

public static class Build
{
	// The object at the '/'-separated path under parent (a root object when parent is null); each
	// missing part is created empty. The components not yet there are added.
	public static GameObject Go(GameObject parent, string path, params Type[] components)
	{
		Transform t = parent != null ? parent.transform : null;
		foreach (string part in path.Split('/'))
		{
			Transform next = t != null ? t.Find(part) : null;
			if (next == null)
			{
				next = new GameObject(part).transform;
				if (t != null) next.SetParent(t, false);
			}
			t = next;
		}
		foreach (Type c in components)
			if (t.gameObject.GetComponent(c) == null) t.gameObject.AddComponent(c);
		return t.gameObject;
	}

	// The component T on the object at the path (added when missing).
	public static T Add<T>(GameObject parent, string path) where T : Component
	{
		return Go(parent, path, typeof(T)).GetComponent<T>();
	}

	// An inactive object of the scene, as a panel that starts hidden.
	public static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	// A prefab: an object outside the scene that Instantiate copies (and Resources.Load finds by name),
	// made once (Resources keeps it across scenes).
	public static GameObject Prefab(string name, params Type[] components)
	{
		return Resources.Has(name) ? (GameObject)Resources.Load(name) : Resources.Register(name, Go(null, name, components));
	}

	// A data file under Resources/, read with JsonUtility into a new object or over an existing one.
	public static T Data<T>(string file)
	{
		return JsonUtility.FromJson<T>(Resources.Load<TextAsset>(file).text);
	}
	public static void Fill(object target, string file)
	{
		JsonUtility.FromJsonOverwrite(Resources.Load<TextAsset>(file).text, target);
	}
}
