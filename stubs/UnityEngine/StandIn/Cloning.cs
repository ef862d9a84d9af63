// Stand-in for the engine's Instantiate copy (not a Unity type): clones an object tree, its components and their fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
	internal static class Cloning
	{
		static readonly Assembly engineAssembly = typeof(Object).Assembly;

		internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.activeSelfValue = source.activeSelfValue;
			go.tag = source.tag;
			go.blank = source.blank;
			go.found = source.found;
			RectTransform from = (RectTransform)source.transform, to = (RectTransform)go.transform;
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			to.sizeDelta = from.sizeDelta;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components.ToArray())
			{
				if (c is Transform || c.destroyed)
					continue;
				Component copy = Engine.AddComponent(go, c.GetType(), false, null);
				if (c is Behaviour b)
					((Behaviour)copy).enabledValue = b.enabledValue;
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children.ToArray())
			{
				if (child.destroyed)
					continue;
				CloneTree(child.gameObject, map).transform.Reparent(go.transform, false);
			}
			return go;
		}

		// Copies the components' fields: all of an engine class's own state, the serialized fields of the
		// game's classes. References into the cloned tree point at the clones.
		internal static void CopyFields(Dictionary<Object, Object> map)
		{
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (!(pair.Key is Component) || pair.Key is Transform)
					continue;
				for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				{
					IEnumerable<FieldInfo> fields = t.Assembly == engineAssembly
						? t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						: SerializedFields.Of(t).Where(f => f.DeclaringType == t);
					foreach (FieldInfo f in fields)
						if (!f.IsInitOnly)
							f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object obj = value as Object;
			if (!ReferenceEquals(obj, null))
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : value;
			}
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>)
				&& typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			// Any other value is shared, not copied: a serializable class instance held by the
			// source is the same one on the clone, where Unity's copy gets its own.
			return value;
		}
	}
}
