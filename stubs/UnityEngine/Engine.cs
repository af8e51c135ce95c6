// Stand-in for the Unity engine (UnityEngine): the player loop. Not a Unity type: the frame loop, the
// scene list, message dispatch, coroutines, Instantiate and Destroy live here, and the start and the
// tests drive it (Engine.Frame, Engine.Run, Engine.LoadNow, Engine.Reset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Game time of one frame; physics runs once a frame at the default fixedDeltaTime.
		public static float Step = 0.02f;
		public static readonly List<string> Errors = new List<string>();
		// The project's script execution order: scripts with a lower number get their messages first
		// (0 when not listed), as in the engine's project settings.
		public static readonly Dictionary<Type, int> ExecutionOrder = new Dictionary<Type, int>();
		static int Order(Component c) { int o; return ExecutionOrder.TryGetValue(c.GetType(), out o) ? o : 0; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> components = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<Component> awoken = new HashSet<Component>(), onEnabled = new HashSet<Component>();
		static List<GameObject> deferred = new List<GameObject>();
		static int deferDepth;
		static string pendingScene;
		static float fixedAccum;

		// ---- registry ----
		internal static void Register(GameObject go)
		{
			objects.Add(go);
			components.Add(go.transform);
			if (deferDepth > 0) deferred.Add(go);
		}
		internal static void ComponentAdded(Component c)
		{
			components.Add(c);
			if (deferDepth == 0 && c.go.activeInHierarchy) Activate(c);
		}
		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && !g.isAsset).ToArray(); }
		internal static IEnumerable<Object> FindObjects(Type type)
		{
			return components.Where(c => !c.destroyed && type.IsInstanceOfType(c) && c.go.activeInHierarchy).Cast<Object>()
				.Concat(type.IsAssignableFrom(typeof(GameObject)) ? SceneObjects().Where(g => g.activeInHierarchy) : Enumerable.Empty<Object>());
		}
		internal static void MakeAsset(GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
			{
				foreach (Component c in t.gameObject.components) if (t.gameObject.activeInHierarchy) Deactivate(c);
				t.gameObject.isAsset = true;
				t.gameObject.persistent = true;
			}
		}

		// ---- activation ----
		internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject go)
		{
			return go.GetComponentsInChildren<Transform>(true).Select(t => new KeyValuePair<GameObject, bool>(t.gameObject, t.gameObject.activeInHierarchy)).ToList();
		}
		internal static void ActivationChanged(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (var kv in before)
			{
				bool now = kv.Key.activeInHierarchy;
				if (now == kv.Value) continue;
				foreach (Component c in kv.Key.components.ToArray())
				{
					if (now) { if (deferDepth == 0 || !deferred.Contains(kv.Key)) Activate(c); }
					else Deactivate(c);
				}
				if (!now) StopCoroutines(null, co => co.owner.go == kv.Key);
			}
		}
		internal static void EnabledChanged(Behaviour b, bool value)
		{
			if (!awoken.Contains(b)) return;
			if (value) Activate(b); else Deactivate(b);
		}
		static void Activate(Component c)
		{
			if (c.destroyed || !c.go.activeInHierarchy) return;
			if (awoken.Add(c)) Call(c, "Awake");
			var b = c as Behaviour;
			if (b != null && b.enabled && !c.destroyed && c.go.activeInHierarchy && onEnabled.Add(c)) Call(c, "OnEnable");
		}
		static void Deactivate(Component c)
		{
			if (onEnabled.Remove(c)) Call(c, "OnDisable");
		}
		internal static void BeginDefer() { deferDepth++; }
		internal static void EndDefer()
		{
			if (--deferDepth > 0) return;
			var list = deferred;
			deferred = new List<GameObject>();
			foreach (Component c in list.SelectMany(go => go.components.ToArray()).OrderBy(Order).ToArray())
				if (!c.go.destroyed && c.go.activeInHierarchy) Activate(c);
		}

		// ---- messages ----
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			methods[key] = m;
			return m;
		}
		internal static bool Call(Component c, string name, object arg = null)
		{
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null);
				// Start and OnTrigger messages that return IEnumerator run as coroutines, as in
				// Unity. So does Awake here, which Unity does not run as a coroutine, while
				// OnCollision messages, which Unity would run as coroutines, are not started.
				if (r is IEnumerator && (name == "Start" || name == "Awake" || name.StartsWith("OnTrigger")))
					StartCoroutine((MonoBehaviour)c, (IEnumerator)r, null);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return true;
		}
		internal static bool Send(GameObject go, string name, object value)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed) any |= Call(c, name, value);
			return any;
		}
		public static void Report(Exception e)
		{
			Errors.Add(e.ToString());
			Console.Error.WriteLine("Exception: " + e);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine, methodName = name };
			coroutines.Add(co);
			StepCoroutine(co);
			return co;
		}
		static void StepCoroutine(Coroutine co)
		{
			co.steppedFrame = Time.frameCount;
			co.waitFor = null;
			co.resumeAt = 0;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more || co.done) { co.done = true; return; }
			object cur = co.routine.Current;
			// Any other yielded value, including null, WaitForEndOfFrame or WaitForFixedUpdate,
			// resumes the routine in the next frame after Update. Unity resumes WaitForEndOfFrame
			// at the end of the frame and WaitForFixedUpdate after FixedUpdate.
			if (cur is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)cur).seconds;
			else if (cur is Coroutine) co.waitFor = (Coroutine)cur;
			else if (cur is IEnumerator) co.waitFor = StartCoroutine(co.owner, (IEnumerator)cur, null);
		}
		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine co in coroutines)
				if ((owner == null || co.owner == owner) && which(co)) co.done = true;
		}
		static void ResumeCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (co.steppedFrame == Time.frameCount) continue;
				if (co.waitFor != null && !co.waitFor.done) continue;
				if (co.resumeAt > Time.time) continue;
				StepCoroutine(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- the frame ----
		// Which of the frame's messages a script type has.
		static readonly Dictionary<Type, string[]> frameMessages = new Dictionary<Type, string[]>();
		static bool Has(MonoBehaviour b, string message)
		{
			string[] m;
			if (!frameMessages.TryGetValue(b.GetType(), out m))
				frameMessages[b.GetType()] = m = new[] { "Start", "FixedUpdate", "Update", "LateUpdate" }.Where(n => FindMethod(b.GetType(), n) != null).ToArray();
			return m.Contains(message);
		}
		// The enabled behaviours of active objects that have this message, in execution order.
		static MonoBehaviour[] Running(string message)
		{
			return components.OfType<MonoBehaviour>().Where(b => !b.destroyed && Has(b, message) && b.isActiveAndEnabled).OrderBy(Order).ToArray();
		}
		static void Send(string message)
		{
			foreach (MonoBehaviour b in Running(message)) if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, message);
		}
		public static void Frame()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = Step;
			Time.realtimeSinceStartup += Step;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();

			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().Where(b => !b.started && !b.destroyed && b.isActiveAndEnabled).OrderBy(Order).ToArray())
				if (!b.started && !b.destroyed && b.isActiveAndEnabled) { b.started = true; if (Has(b, "Start")) Call(b, "Start"); }

			fixedAccum += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			// No cap like Unity's Time.maximumDeltaTime applies here. A Step larger than
			// fixedDeltaTime runs as many FixedUpdate and physics steps in one frame as fit.
			while (Time.fixedDeltaTime > 0 && fixedAccum >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccum -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Send("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
			}
			Time.deltaTime = frameDelta;

			Send("Update");
			ResumeCoroutines();
			Send("LateUpdate");
			EndOfFrame();
		}
		static void EndOfFrame()
		{
			foreach (var kv in destroyQueue.ToArray())
				if (kv.Value <= Time.time) { destroyQueue.Remove(kv); DestroyNow(kv.Key); }
			if (pendingScene != null)
			{
				string s = pendingScene;
				pendingScene = null;
				LoadNow(s);
			}
			PlayerPrefs.Flush();
		}
		public static void Run(float seconds)
		{
			for (int i = Mathf.CeilToInt(seconds / Step - 1e-4f); i > 0; i--) Frame();
		}

		// ---- scenes ----
		internal static void RequestLoad(string name) { pendingScene = name; }
		public static void LoadNow(string name)
		{
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.persistent && !g.destroyed).ToArray()) DestroyNow(go);
			destroyQueue.RemoveAll(kv => kv.Key.destroyed);
			Application.SetLoaded(name);
			BeginDefer();
			bool built = false;
			try { built = Application.SceneBuilder != null && Application.SceneBuilder(name); }
			catch (Exception e) { Report(e); }
			// A scene with no builder still loads, empty, after the old objects have been
			// destroyed. Unity refuses to load a scene it does not know and logs an error.
			if (!built) Debug.Log("Scene '" + name + "' has no builder: an empty scene is loaded.");
			EndDefer();
		}
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.destroyed).ToArray()) DestroyNow(go);
			objects.Clear(); components.Clear(); coroutines.Clear(); destroyQueue.Clear(); deferred.Clear();
			awoken.Clear(); onEnabled.Clear(); Errors.Clear();
			deferDepth = 0; pendingScene = null; fixedAccum = 0;
			Time.Reset(); Input.Reset(); Physics.Reset(); Resources.Reset();
		}

		// ---- destroy ----
		internal static void QueueDestroy(Object obj, float t)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, t > 0 ? Time.time + t : float.MinValue));
		}
		/// <summary>
		/// A Transform given here is left alone without any message, whereas Unity's Destroy logs
		/// an error for it.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform t in go.GetComponentsInChildren<Transform>(true).Reverse())
				{
					foreach (Component c in t.gameObject.components.ToArray()) DestroyComponent(c);
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component && !(obj is Transform)) { DestroyComponent((Component)obj); ((Component)obj).go.components.Remove((Component)obj); }
		}
		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			Deactivate(c);
			if (awoken.Remove(c)) Call(c, "OnDestroy");
			c.destroyed = true;
			components.Remove(c);
			foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
		}

		// ---- Instantiate: a copy of the object with its children and components; serialized fields
		// are copied and references into the original point into the copy ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<Object, Object>();
			BeginDefer();
			GameObject copy;
			try
			{
				copy = CloneTree(src, map);
				copy.name = src.name + "(Clone)";
				foreach (var kv in map.ToArray())
					if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
				copy.transform.localPosition = position ?? src.transform.position;
				copy.transform.localRotation = rotation ?? src.transform.rotation;
			}
			finally { EndDefer(); }
			return original is GameObject ? copy : map[original];
		}
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			go.active = src.active;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.go = go;
				go.components.Add(nc);
				components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.children)
			{
				CloneTree(child.gameObject, map).transform.SetParentRaw(go.transform);
			}
			return go;
		}
		static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}
		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f)) f.SetValue(to, CopyValue(f.GetValue(from), map));
		}
		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			var o = v as Object;
			if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Type t = v.GetType();
			// Delegates are copied by reference, so a clone shares the original's handlers. Unity
			// does not serialize plain delegate fields, so its copies keep whatever value their
			// own constructor gives.
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType || v is Delegate) return v;
			if (t.IsArray)
			{
				var a = (Array)v;
				var na = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
				return na;
			}
			if (v is IList && t.IsGenericType)
			{
				var nl = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) nl.Add(CopyValue(e, map));
				return nl;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false))
			{
				object n = Activator.CreateInstance(t, true);
				for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
					foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (Serialized(f)) f.SetValue(n, CopyValue(f.GetValue(v), map));
				return n;
			}
			return v;
		}
	}
}
