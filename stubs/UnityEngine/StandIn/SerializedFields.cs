// Stand-in for the engine's scene deserialization (not a Unity type): fills a script's empty serialized fields as a scene would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
	// The scripts made while filling one object, so that fields of the same script type share one object.
	internal sealed class FillContext
	{
		internal readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal int depth;
	}

	internal static class SerializedFields
	{
		const int MaxDepth = 8;
		static readonly Assembly engineAssembly = typeof(Object).Assembly;

		// The public or [SerializeField] instance fields that the game's own classes declare.
		internal static IEnumerable<FieldInfo> Of(Type type)
		{
			for (Type t = type; t != null && t.Assembly != engineAssembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized)
						continue;
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
						yield return f;
				}
			}
		}

		// A null GameObject field gets a blank child object named after the field; a null Component field gets
		// such an object with that component added (or the script of that type already made for this object;
		// none for a scene controller or manager);
		// a null SpriteAtlas a blank atlas; a null array or List gets an empty one. Other fields stay as they are.
		internal static void Fill(MonoBehaviour mb, FillContext context)
		{
			if (context == null)
				context = new FillContext();
			context.scripts.Add(mb);
			context.depth++;
			try
			{
				List<object> assigned = new List<object>();
				foreach (FieldInfo f in Of(mb.GetType()))
				{
					object value = f.GetValue(mb);
					Type type = f.FieldType;
					if (value != null)
					{
						assigned.Add(value);
						continue;
					}
					if (type == typeof(GameObject))
						f.SetValue(mb, Blank(mb, f.Name));
					else if (typeof(Transform).IsAssignableFrom(type))
						f.SetValue(mb, Blank(mb, f.Name).transform);
					else if (typeof(Component).IsAssignableFrom(type))
					{
						Component c = ComponentFor(mb, f.Name, type, context, assigned);
						if (c != null)
						{
							assigned.Add(c);
							f.SetValue(mb, c);
						}
					}
					else if (type == typeof(U2D.SpriteAtlas))
						f.SetValue(mb, new U2D.SpriteAtlas { name = f.Name });
					else if (type.IsArray)
						f.SetValue(mb, Array.CreateInstance(type.GetElementType(), 0));
					else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
						f.SetValue(mb, Activator.CreateInstance(type));
				}
			}
			finally
			{
				context.depth--;
			}
		}

		// Scene roots (the *SceneController scripts the host makes for each scene) and managers (QuickEngine
		// singletons) are never parts of another object, so a field of such a type stays empty.
		static bool IsRootKind(Type type)
		{
			if (type.Name.EndsWith("SceneController"))
				return true;
			for (Type t = type.BaseType; t != null; t = t.BaseType)
				if (t.IsGenericType && t.GetGenericTypeDefinition().FullName == "QuickEngine.Common.Singleton`1")
					return true;
			return false;
		}

		static Component ComponentFor(MonoBehaviour owner, string name, Type type, FillContext context, List<object> assigned)
		{
			if (type.IsAbstract || type == typeof(MonoBehaviour) || type == typeof(Behaviour) || type == typeof(Component) || IsRootKind(type))
				return null;
			if (type.Assembly != engineAssembly)
			{
				foreach (MonoBehaviour made in context.scripts)
					if (type.IsInstanceOfType(made) && !made.destroyed && !assigned.Contains(made))
						return made;
				if (context.depth >= MaxDepth)
					return null;
			}
			return Engine.AddComponent(Blank(owner, name), type, true, context);
		}

		static GameObject Blank(MonoBehaviour owner, string name)
		{
			GameObject go = new GameObject(name) { blank = true };
			go.transform.Reparent(owner.transform, false);
			return go;
		}
	}
}
