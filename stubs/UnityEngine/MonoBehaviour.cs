// Stand-in for UnityEngine.MonoBehaviour: the game's script base, with coroutines and Invoke run by the frame loop.
using System.Collections;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (gameObjectValue == null || !gameObjectValue.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return Engine.StartCoroutine(this, routine);
		}

		// Started by name, it can be stopped by name.
		public Coroutine StartCoroutine(string methodName)
		{
			Coroutine co = StartCoroutine(Engine.CallMessage(this, methodName) as IEnumerator);
			if (co != null)
				co.methodName = methodName;
			return co;
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, c => c.methodName == methodName);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this, c => true);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Engine.CancelInvoke(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.CancelInvoke(this, methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.IsInvoking(this, methodName);
		}

	}

	public class YieldInstruction
	{
	}

	// Returned by StartCoroutine; yielding it waits until that coroutine ends.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal string methodName;
		internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeTime;
		internal bool finished;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A yield of this resumes after the next frame's Update here, as yield null does, not after a
	/// physics step as in Unity.
	/// </summary>
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }

		public bool MoveNext() { return keepWaiting; }

		public void Reset() { }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly System.Func<bool> predicate;

		public WaitUntil(System.Func<bool> predicate)
		{
			this.predicate = predicate;
		}

		public override bool keepWaiting { get { return !predicate(); } }
	}

	// An operation that ends later (a web request, a scene load); yielding it waits until isDone.
	public class AsyncOperation : YieldInstruction
	{
		internal volatile bool done;

		public bool isDone { get { return done; } }
	}
}
