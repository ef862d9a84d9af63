// Stand-in for QuickEngine.Common.Singleton<T>: Instance finds the one T, or makes it on its own GameObject that outlives scene loads.
using UnityEngine;
using UnityEngine.StandIn;

namespace QuickEngine.Common
{
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Engine.FindObjectOfType<T>();
					if (instance == null)
					{
						GameObject go = new GameObject(typeof(T).Name);
						DontDestroyOnLoad(go);
						instance = go.AddComponent<T>();
					}
				}
				return instance;
			}
		}
	}
}
