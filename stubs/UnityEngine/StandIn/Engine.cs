// Stand-in engine core (not a Unity type): the objects, the frame loop, coroutines, Invoke timers, Destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<KeyValuePair<int, Action>> nextFrame = new List<KeyValuePair<int, Action>>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messageCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		internal static bool quitRequested;
		internal static string activeScene = string.Empty;
		static string pendingScene;
		static AsyncOperation pendingSceneOperation;
		static bool inStep;

		class InvokeEntry
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float time;
			internal float rate;
			internal bool cancelled;
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		// ---- the frame ----

		internal static void Step()
		{
			if (inStep)
				return;
			inStep = true;
			try
			{
				Time.BeginFrame();
				// A scene asked for between frames (a typed click) loads as the last frame's end, before a coroutine of
				// the old scene's time (a web request) can run ahead of it.
				if (pendingScene != null)
					LoadPendingScene();
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (mb.destroyed || mb.started || !mb.isActiveAndEnabled)
						continue;
					mb.started = true;
					IEnumerator routine = CallMessage(mb, "Start") as IEnumerator;
					if (routine != null)
						mb.StartCoroutine(routine);
				}
				// FixedUpdate runs once per frame here, not on Unity's fixed timestep.
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (mb.started && mb.isActiveAndEnabled)
						CallMessage(mb, "FixedUpdate");
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (mb.started && mb.isActiveAndEnabled)
						CallMessage(mb, "Update");
				// LateUpdate is never sent here, unlike Unity.
				RunCoroutines();
				RunInvokes();
				RunNextFrame();
				EngineLoop.RaiseFrameHook();
				RunDestroyQueue();
				if (pendingScene != null)
					LoadPendingScene();
			}
			finally
			{
				inStep = false;
			}
		}

		internal static void Broadcast(string message, object arg)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.gameObject.activeInHierarchy)
					CallMessage(mb, message, arg);
		}

		// ---- messages (Awake, Start, Update, ...) found by name on the script's own classes ----

		internal static object CallMessage(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo method = FindMethod(mb.GetType(), name, args.Length);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
			catch (ArgumentException e)
			{
				Debug.LogException(e);
				return null;
			}
		}

		internal static bool HasMethod(MonoBehaviour mb, string name, int argCount)
		{
			return FindMethod(mb.GetType(), name, argCount) != null;
		}

		static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			Dictionary<string, MethodInfo> methods;
			if (!messageCache.TryGetValue(type, out methods))
				messageCache[type] = methods = new Dictionary<string, MethodInfo>();
			string key = argCount == 0 ? name : name + "/" + argCount;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == argCount && !m.ContainsGenericParameters)
					{
						found = m;
						break;
					}
				}
				if (found != null)
					break;
			}
			methods[key] = found;
			return found;
		}

		// ---- components and the active/enabled state ----

		internal static Component AddComponent(GameObject go, Type type, bool lifecycle, FillContext filling)
		{
			if (typeof(Transform).IsAssignableFrom(type))
				return go.transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObjectValue = go;
			go.components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				behaviours.Add(mb);
				if (lifecycle)
				{
					SerializedFields.Fill(mb, filling);
					if (go.activeInHierarchy)
						Awaken(mb);
				}
			}
			return c;
		}

		static void Awaken(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				CallMessage(mb, "Awake");
			}
			if (mb.isActiveAndEnabled)
				CallMessage(mb, "OnEnable");
		}

		static void CollectBehaviours(GameObject go, List<MonoBehaviour> into)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour mb && !mb.destroyed)
					into.Add(mb);
			foreach (Transform child in go.transform.children.ToArray())
				CollectBehaviours(child.gameObject, into);
		}

		static void CollectObjects(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform child in go.transform.children.ToArray())
				CollectObjects(child.gameObject, into);
		}

		// Applies a change of active state, enabled state or parent, then sends OnDisable, Awake and OnEnable
		// to the scripts whose state it changed, and stops the coroutines of objects that went inactive.
		internal static void ChangeHierarchy(GameObject root, Action change)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			CollectBehaviours(root, list);
			bool[] before = new bool[list.Count];
			for (int i = 0; i < list.Count; i++)
				before[i] = list[i].isActiveAndEnabled;
			change();
			for (int i = 0; i < list.Count; i++)
			{
				MonoBehaviour mb = list[i];
				if (mb.destroyed)
					continue;
				if (before[i] && !mb.isActiveAndEnabled)
					CallMessage(mb, "OnDisable");
				if (!mb.gameObject.activeInHierarchy)
				{
					StopCoroutines(mb, c => true);
					continue;
				}
				if (!mb.awoken)
				{
					mb.awoken = true;
					CallMessage(mb, "Awake");
				}
				if (!before[i] && mb.isActiveAndEnabled)
					CallMessage(mb, "OnEnable");
			}
		}

		// ---- lookups ----

		internal static GameObject Find(string path)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			bool fromRoot = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject go in objects)
			{
				if (go.destroyed || !go.activeInHierarchy || go.name != parts[parts.Length - 1])
					continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					t = t.parentValue;
					match = t != null && t.gameObject.name == parts[i];
				}
				if (match && (!fromRoot || t.parentValue == null))
					return go;
			}
			return null;
		}

		internal static T FindObjectOfType<T>() where T : Object
		{
			T inactive = null;
			foreach (MonoBehaviour mb in behaviours)
			{
				if (mb.destroyed || !(mb is T))
					continue;
				if (mb.gameObject.activeInHierarchy)
					return (T)(Object)mb;
				if (inactive == null)
					inactive = (T)(Object)mb;
			}
			// Unity's FindObjectOfType gives null when only inactive matches exist, and it
			// searches all objects, not just scripts.
			return inactive;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine(owner, routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner && !co.finished && match(co))
					co.finished = true;
		}

		static void Advance(Coroutine co)
		{
			while (!co.finished)
			{
				if (co.stack.Count == 0)
				{
					co.finished = true;
					return;
				}
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.finished = true;
					return;
				}
				if (co.finished)
					return;
				if (!moved)
				{
					co.stack.Pop();
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.waitingOn = yielded;
				if (yielded is WaitForSeconds wait)
					co.resumeTime = Time.time + wait.seconds;
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			object w = co.waitingOn;
			if (w is WaitForSeconds)
				return Time.time >= co.resumeTime;
			if (w is Coroutine other)
				return other.finished;
			if (w is AsyncOperation op)
				return op.isDone;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.finished)
					continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
				{
					co.finished = true;
					continue;
				}
				if (Ready(co))
					Advance(co);
			}
			coroutines.RemoveAll(c => c.finished);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + delay, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			foreach (InvokeEntry e in invokes)
				if (e.owner == (object)owner && (method == null || e.method == method))
					e.cancelled = true;
			invokes.RemoveAll(e => e.cancelled);
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			foreach (InvokeEntry e in invokes)
				if (!e.cancelled && e.owner == (object)owner && (method == null || e.method == method))
					return true;
			return false;
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.cancelled)
					continue;
				if (e.owner.destroyed)
				{
					e.cancelled = true;
					continue;
				}
				if (Time.time < e.time)
					continue;
				if (e.rate > 0f)
					e.time += e.rate;
				else
					e.cancelled = true;
				if (!HasMethod(e.owner, e.method, 0))
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
				else
					CallMessage(e.owner, e.method);
			}
			invokes.RemoveAll(e => e.cancelled);
		}

		// ---- work for the next frame ----

		internal static void NextFrame(Action action)
		{
			nextFrame.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
		}

		static void RunNextFrame()
		{
			foreach (KeyValuePair<int, Action> entry in nextFrame.ToArray())
			{
				if (entry.Key >= Time.frameCount)
					continue;
				nextFrame.Remove(entry);
				try
				{
					entry.Value();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		// ---- Destroy ----

		internal static void QueueDestroy(Object obj, float at)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, at));
		}

		static void RunDestroyQueue()
		{
			foreach (KeyValuePair<Object, float> entry in destroyQueue.ToArray())
			{
				if (entry.Value > Time.time)
					continue;
				destroyQueue.Remove(entry);
				DestroyNow(entry.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj))
				return;
			if (obj is GameObject go)
				DestroyGameObject(go);
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not permitted.");
			else if (obj is Component c)
				DestroyComponent(c);
			else
				obj.destroyed = true;
		}

		static void DestroyGameObject(GameObject go)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			CollectBehaviours(go, list);
			foreach (MonoBehaviour mb in list)
				if (mb.isActiveAndEnabled)
					CallMessage(mb, "OnDisable");
			foreach (MonoBehaviour mb in list)
				if (mb.awoken)
					CallMessage(mb, "OnDestroy");
			Transform parent = go.transform.parentValue;
			if (parent != null)
				parent.children.Remove(go.transform);
			List<GameObject> all = new List<GameObject>();
			CollectObjects(go, all);
			foreach (GameObject g in all)
			{
				g.destroyed = true;
				foreach (Component c in g.components)
				{
					c.destroyed = true;
					if (c is MonoBehaviour mb)
						behaviours.Remove(mb);
				}
				objects.Remove(g);
			}
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.isActiveAndEnabled)
					CallMessage(mb, "OnDisable");
				if (mb.awoken)
					CallMessage(mb, "OnDestroy");
				behaviours.Remove(mb);
			}
			c.destroyed = true;
			if (c.gameObject != null)
				c.gameObject.components.Remove(c);
		}

		// ---- scenes ----

		// The load happens at the end of the frame, as in Unity (at the next one's start when asked between frames, as by a host's click).
		internal static AsyncOperation RequestScene(string sceneName)
		{
			AsyncOperation op = new AsyncOperation();
			pendingScene = sceneName;
			pendingSceneOperation = op;
			return op;
		}

		static void LoadPendingScene()
		{
			string sceneName = pendingScene;
			AsyncOperation op = pendingSceneOperation;
			pendingScene = null;
			pendingSceneOperation = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentValue == null && !go.dontDestroyOnLoad)
					DestroyNow(go);
			activeScene = sceneName;
			EngineLoop.RaiseSceneLoad(sceneName);
			op.done = true;
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object original)
		{
			if (Object.IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// Any other object comes back as itself here; Unity's Instantiate returns a copy of
			// it.
			if (source == null)
				return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Cloning.CloneTree(source, map);
			clone.name = source.name + "(Clone)";
			Cloning.CopyFields(map);
			if (clone.activeInHierarchy)
			{
				List<MonoBehaviour> list = new List<MonoBehaviour>();
				CollectBehaviours(clone, list);
				foreach (MonoBehaviour mb in list)
					if (!mb.destroyed && mb.gameObject.activeInHierarchy)
						Awaken(mb);
			}
			return original is GameObject ? clone : map[original];
		}
	}
}
