// Stand-in for Unity's drawing, sound and animation parts (no renderer): Canvas, CanvasGroup, Renderer, SpriteRenderer, SpriteMask, Sprite, Texture, Material, Collider, Animator, AudioSource, ParticleSystem — they keep the values set on them.
namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }

		public string sortingLayerName { get; set; } = "Default";

		public Camera worldCamera { get; set; }
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;

		public bool interactable { get; set; } = true;
	}

	public class Renderer : Component
	{
		Material materialValue;

		public string sortingLayerName { get; set; } = "Default";

		public Material material
		{
			get { return materialValue ?? (materialValue = new Material()); }
			set { materialValue = value; }
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public sealed class SpriteMask : Renderer
	{
	}

	public class Texture : Object
	{
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public sealed class Sprite : Object
	{
	}

	public sealed class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Collider : Component
	{
	}

	public sealed class BoxCollider : Collider
	{
		public Bounds bounds { get; set; }
	}

	public class Collider2D : Behaviour
	{
	}

	// No sound here: the source keeps its settings; playing does nothing.
	public sealed class AudioSource : Behaviour
	{
		public bool mute { get; set; }

		public bool loop { get; set; }

		public void Play() { }

		public void Pause() { }

		public void UnPause() { }
	}

	// No particles here: stopping does nothing.
	public sealed class ParticleSystem : Component
	{
		public void Stop(bool withChildren = true)
		{
		}
	}

	// No animation clips here: a state that Play or SetTrigger starts ends on the next frame, and then the
	// controller's state machine behaviours (made when first asked for) get OnStateExit.
	public sealed class Animator : Behaviour
	{
		readonly System.Collections.Generic.List<StateMachineBehaviour> stateBehaviours = new System.Collections.Generic.List<StateMachineBehaviour>();

		public float speed { get; set; } = 1f;

		public void Play(string stateName)
		{
			Enter(stateName);
		}

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			Enter(stateNameHash.ToString());
		}

		public void SetTrigger(string name)
		{
			Enter(name);
		}

		void Enter(string state)
		{
			Debug.Log("[Animator " + name + "] " + state);
			StandIn.Engine.NextFrame(() =>
			{
				if (!isActiveAndEnabled)
					return;
				foreach (StateMachineBehaviour b in stateBehaviours.ToArray())
					b.OnStateExit(this, new AnimatorStateInfo(), 0);
			});
		}

		public T GetBehaviour<T>() where T : StateMachineBehaviour
		{
			foreach (StateMachineBehaviour b in stateBehaviours)
				if (b is T found)
					return found;
			T made = (T)System.Activator.CreateInstance(typeof(T), true);
			stateBehaviours.Add(made);
			return made;
		}
	}

	public struct AnimatorStateInfo
	{
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	public class ScriptableObject : Object
	{
	}
}
