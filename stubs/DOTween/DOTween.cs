// Stand-in for DOTween's entry points (DG.Tweening): DOTween.To/Sequence/IsTweening and the Tween settings and controls the game calls.
using System;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();

	public delegate void DOSetter<in T>(T value);
}

namespace DG.Tweening
{
	public static class DOTween
	{
		internal static Tweener Make(object target, float duration, Action startup, Action<float> apply)
		{
			return TweenManager.Add(new Tweener { target = target, duration = duration, startup = startup, apply = apply });
		}

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			float start = 0f;
			return Make(null, duration, () => start = getter(), t => setter(start + (endValue - start) * t));
		}

		public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
		{
			int start = 0;
			return Make(null, duration, () => start = getter(), t => setter((int)Math.Round(start + (double)(endValue - start) * t)));
		}

		public static Tweener To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration)
		{
			long start = 0;
			return Make(null, duration, () => start = getter(), t => setter((long)Math.Round(start + (double)(endValue - start) * t)));
		}

		public static Sequence Sequence()
		{
			return TweenManager.Add(new Sequence());
		}

		// True while a tween on this target (or with this id) has not ended.
		public static bool IsTweening(object targetOrId)
		{
			foreach (Tween t in TweenManager.Active)
				if (Equals(t.target, targetOrId))
					return true;
			return false;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

		public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }

		// -1 loops for ever.
		public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }

		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }

		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

		public static Sequence Append(this Sequence s, Tween t) { return s.Add(t, false); }

		public static Sequence Join(this Sequence s, Tween t) { return s.Add(t, true); }

		public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { return s.AddCallback(callback); }

		public static Sequence PrependInterval(this Sequence s, float interval) { return s.Prepend(interval); }
	}

	public static class TweenExtensions
	{
		public static T Play<T>(this T t) where T : Tween { t.playing = true; return t; }

		public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }

		public static bool IsPlaying(this Tween t) { return t.playing && !t.killed && !t.completed; }

		public static void Kill(this Tween t, bool complete = false)
		{
			if (complete)
				t.Complete();
			t.killed = true;
		}
	}
}
