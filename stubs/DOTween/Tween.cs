// Stand-in for DOTween's tweens (DG.Tweening): Tween, Tweener and Sequence run over the frames of EngineLoop and fire their callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease
	{
		InQuad,
		OutQuad,
		OutCubic,
		OutQuart,
		OutQuint,
		InOutExpo,
		OutBack,
	}

	public enum RotateMode
	{
		Fast,
		LocalAxisAdd,
	}

	public abstract class Tween
	{
		internal object target;
		internal float delay;
		internal int loops = 1;
		internal Ease ease = Ease.OutQuad;
		internal TweenCallback onStart, onUpdate, onComplete;
		internal bool playing = true, killed, completed, started;
		internal Sequence parent;
		float delayElapsed;

		// Time from the start to the end: the delay and every loop.
		internal abstract float FullDuration { get; }

		internal abstract void Startup();

		// Moves the tween on by dt seconds of its own time (after the delay).
		internal abstract void Run(float dt);

		internal abstract void GotoEnd();

		// Back to the start, the start values kept.
		internal abstract void Rewind();

		internal void Restart()
		{
			completed = false;
			killed = false;
			delayElapsed = 0f;
			playing = true;
			Rewind();
		}

		internal void Advance(float dt)
		{
			if (killed || completed)
				return;
			if (delayElapsed < delay)
			{
				delayElapsed += dt;
				if (delayElapsed < delay)
					return;
				dt = delayElapsed - delay;
			}
			if (!started)
			{
				started = true;
				Startup();
				onStart?.Invoke();
			}
			Run(dt);
		}

		internal void Finish()
		{
			completed = true;
			onComplete?.Invoke();
			killed = true;
		}

		internal void Complete()
		{
			if (killed || completed)
				return;
			if (!started)
			{
				started = true;
				Startup();
				onStart?.Invoke();
			}
			GotoEnd();
			onUpdate?.Invoke();
			Finish();
		}

		internal static float Evaluate(Ease ease, float t)
		{
			switch (ease)
			{
				case Ease.InQuad: return t * t;
				case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
				case Ease.OutCubic: return 1f - (float)Math.Pow(1f - t, 3);
				case Ease.OutQuart: return 1f - (float)Math.Pow(1f - t, 4);
				case Ease.OutQuint: return 1f - (float)Math.Pow(1f - t, 5);
				case Ease.InOutExpo:
					if (t <= 0f) return 0f;
					if (t >= 1f) return 1f;
					return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : (2f - (float)Math.Pow(2, -20 * t + 10)) / 2f;
				case Ease.OutBack:
					const float c1 = 1.70158f, c3 = c1 + 1f;
					return 1f + c3 * (float)Math.Pow(t - 1f, 3) + c1 * (float)Math.Pow(t - 1f, 2);
				default: return t;
			}
		}
	}

	// A tween of one value from where it is at the start to an end value.
	public class Tweener : Tween
	{
		internal float duration;
		internal Action startup;
		internal Action<float> apply;
		float position;
		int loopsDone;

		internal override float FullDuration { get { return delay + (loops < 0 ? float.PositiveInfinity : duration * loops); } }

		internal override void Startup()
		{
			startup?.Invoke();
		}

		internal override void Run(float dt)
		{
			position += dt;
			while (position >= duration)
			{
				apply(1f);
				loopsDone++;
				if (loops >= 0 && loopsDone >= loops)
				{
					onUpdate?.Invoke();
					Finish();
					return;
				}
				if (duration <= 0f)
					break;
				position -= duration;
			}
			apply(duration <= 0f ? 1f : Evaluate(ease, position / duration));
			onUpdate?.Invoke();
		}

		internal override void GotoEnd()
		{
			apply(1f);
		}

		internal override void Rewind()
		{
			position = 0f;
			loopsDone = 0;
			if (started)
				apply(0f);
		}
	}

	// Tweens and callbacks placed on one timeline; the tweens in it are run by the sequence only.
	public sealed class Sequence : Tween
	{
		sealed class Item
		{
			internal float at;
			internal Tween tween;
			internal TweenCallback callback;
			internal bool done;
		}

		readonly List<Item> items = new List<Item>();
		float lastStart, end, position;

		internal Sequence()
		{
		}

		internal override float FullDuration { get { return delay + end; } }

		internal override void Startup()
		{
		}

		internal Sequence Add(Tween t, bool join)
		{
			if (t == null)
				return this;
			TweenManager.Remove(t);
			t.parent = this;
			float at = join ? lastStart : end;
			items.Add(new Item { at = at, tween = t });
			lastStart = at;
			end = Math.Max(end, at + t.FullDuration);
			return this;
		}

		internal Sequence AddCallback(TweenCallback callback)
		{
			items.Add(new Item { at = end, callback = callback });
			return this;
		}

		internal Sequence Prepend(float interval)
		{
			foreach (Item item in items)
				item.at += interval;
			lastStart += interval;
			end += interval;
			return this;
		}

		/// <summary>
		/// The sequence's own ease and loops are ignored: the timeline runs once at even speed and
		/// finishes, while DOTween eases the whole sequence and repeats it as SetLoops asks.
		/// </summary>
		internal override void Run(float dt)
		{
			float previous = position;
			position = Math.Min(position + dt, end);
			Goto(previous, position);
			onUpdate?.Invoke();
			if (position >= end)
				Finish();
		}

		void Goto(float previous, float now)
		{
			foreach (Item item in items.ToArray())
			{
				if (item.done || now < item.at)
					continue;
				if (item.callback != null)
				{
					item.done = true;
					item.callback();
					continue;
				}
				item.tween.Advance(now - Math.Max(previous, item.at));
				if (item.tween.completed || item.tween.killed)
					item.done = true;
			}
		}

		internal override void GotoEnd()
		{
			foreach (Item item in items.ToArray())
			{
				if (item.done)
					continue;
				item.done = true;
				if (item.callback != null)
					item.callback();
				else
					item.tween.Complete();
			}
			position = end;
		}

		internal override void Rewind()
		{
			position = 0f;
			foreach (Item item in items)
			{
				item.done = false;
				if (item.tween != null)
					item.tween.Restart();
			}
		}
	}

	// Runs the tweens that are not inside a sequence, once per frame.
	internal static class TweenManager
	{
		static readonly List<Tween> tweens = new List<Tween>();
		static bool hooked;

		internal static T Add<T>(T t) where T : Tween
		{
			if (!hooked)
			{
				hooked = true;
				EngineLoop.FrameHook += Update;
			}
			tweens.Add(t);
			return t;
		}

		internal static void Remove(Tween t)
		{
			tweens.Remove(t);
		}

		internal static IEnumerable<Tween> Active
		{
			get
			{
				foreach (Tween t in tweens.ToArray())
					if (!t.killed && !t.completed)
						yield return t;
			}
		}

		static void Update()
		{
			float dt = Time.deltaTime;
			foreach (Tween t in tweens.ToArray())
			{
				if (!t.killed && t.playing)
				{
					try
					{
						t.Advance(dt);
					}
					catch (Exception e)
					{
						Debug.LogException(e);
						t.killed = true;
					}
				}
			}
			tweens.RemoveAll(t => t.killed || t.completed);
		}
	}
}
