// Stand-in for UnityEngine.GameObject: a named object holding a Transform and components, active or not, found by name.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver,
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool dontDestroyOnLoad;
		// Made by the stand-in for a prefab's or scene's object (blank): a Find under it gives a blank child
		// of that name, which gives the engine component that the code asks it for (found).
		// A blank object itself (a prefab's or scene's object the art would fill) gives any component asked for.
		internal bool blank, found;
		readonly Transform transformValue;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transformValue = new RectTransform();
			transformValue.gameObjectValue = this;
			components.Add(transformValue);
			Engine.Register(this);
		}

		public Transform transform { get { return transformValue; } }

		public GameObject gameObject { get { return this; } }

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelfValue)
					return false;
				Transform parent = transformValue.parentValue;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value || destroyed)
				return;
			Engine.ChangeHierarchy(this, () => activeSelfValue = value);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			return Engine.AddComponent(this, componentType, true, null);
		}

		public T GetComponent<T>()
		{
			Type type = typeof(T);
			Component c = GetComponent(type);
			if (c == null && (found && (type.Namespace ?? "").StartsWith("UnityEngine") || blank && !found) && !destroyed && !type.IsAbstract && typeof(Component).IsAssignableFrom(type))
				c = AddComponent(type);
			return (T)(object)c;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T t)
					found.Add(t);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectInChildren(this, includeInactive, found);
			return found.ToArray();
		}

		static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (go.destroyed || (!includeInactive && !go.activeInHierarchy))
				return;
			foreach (Component c in go.components)
				if (!c.destroyed && c is T t)
					found.Add(t);
			foreach (Transform child in go.transform.children.ToArray())
				CollectInChildren(child.gameObject, includeInactive, found);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transformValue; t != null; t = t.parentValue)
			{
				object c = t.gameObject.GetComponent(typeof(T));
				if (c != null)
					return (T)c;
			}
			return default(T);
		}

		// Calls the method of that name (taking the value, or nothing) on each script of this object.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed)
					continue;
				if (Engine.HasMethod(mb, methodName, 1))
				{
					received = true;
					Engine.CallMessage(mb, methodName, value);
				}
				else if (Engine.HasMethod(mb, methodName, 0))
				{
					received = true;
					Engine.CallMessage(mb, methodName);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}
	}
}
