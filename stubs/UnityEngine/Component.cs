// Stand-in for UnityEngine.Component and Behaviour: a part of a GameObject, with its lookups and the enabled switch.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObjectValue;

		public GameObject gameObject { get { return gameObjectValue; } }

		public Transform transform { get { return gameObjectValue?.transform; } }

		public override string name
		{
			get { return gameObjectValue != null ? gameObjectValue.name : base.name; }
			set { if (gameObjectValue != null) gameObjectValue.name = value; else base.name = value; }
		}

		public string tag
		{
			get { return gameObjectValue.tag; }
			set { gameObjectValue.tag = value; }
		}

		public T GetComponent<T>() { return gameObjectValue.GetComponent<T>(); }

		public T[] GetComponents<T>() { return gameObjectValue.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return gameObjectValue.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return gameObjectValue.GetComponentsInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObjectValue.GetComponentsInChildren<T>(includeInactive); }

		public T GetComponentInParent<T>() { return gameObjectValue.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value)
					return;
				if (gameObjectValue == null || destroyed)
				{
					enabledValue = value;
					return;
				}
				Engine.ChangeHierarchy(gameObjectValue, () => enabledValue = value);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return !destroyed && enabledValue && gameObjectValue != null && gameObjectValue.activeInHierarchy; }
		}
	}
}
