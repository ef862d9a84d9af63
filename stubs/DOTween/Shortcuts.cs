// Stand-in for DOTween's shortcut extensions (DG.Tweening): the Transform, Graphic, Material and Component DO* methods the game calls.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		static Tweener Vector(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end)
		{
			Vector3 start = Vector3.zero;
			return DOTween.Make(target, duration, () => start = get(), t => set(Vector3.LerpUnclamped(start, end, t)));
		}

		static Tweener Single(object target, float duration, Func<float> get, Action<float> set, float end)
		{
			float start = 0f;
			return DOTween.Make(target, duration, () => start = get(), t => set(start + (end - start) * t));
		}

		/// <summary>
		/// snapping is ignored: values are never rounded, while DOTween snaps them to whole numbers
		/// when it is true.
		/// </summary>
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vector(target, duration, () => target.position, v => target.position = v, endValue);
		}

		public static Tweener DOMoveX(this Transform target, float endValue, float duration)
		{
			return Single(target, duration, () => target.position.x, x => { Vector3 p = target.position; p.x = x; target.position = p; }, endValue);
		}

		public static Tweener DOMoveY(this Transform target, float endValue, float duration)
		{
			return Single(target, duration, () => target.position.y, y => { Vector3 p = target.position; p.y = y; target.position = p; }, endValue);
		}

		/// <summary>
		/// snapping is ignored here as well.
		/// </summary>
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vector(target, duration, () => target.localPosition, v => target.localPosition = v, endValue);
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
		{
			return Single(target, duration, () => target.localPosition.x, x => { Vector3 p = target.localPosition; p.x = x; target.localPosition = p; }, endValue);
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
		{
			return Single(target, duration, () => target.localPosition.y, y => { Vector3 p = target.localPosition; p.y = y; target.localPosition = p; }, endValue);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Vector(target, duration, () => target.localScale, v => target.localScale = v, endValue);
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		public static Tweener DOScaleX(this Transform target, float endValue, float duration)
		{
			return Single(target, duration, () => target.localScale.x, x => { Vector3 s = target.localScale; s.x = x; target.localScale = s; }, endValue);
		}

		// Fast turns to the given angles; LocalAxisAdd turns by them, whole turns included.
		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			Quaternion start = Quaternion.identity;
			if (mode == RotateMode.LocalAxisAdd)
				return DOTween.Make(target, duration, () => start = target.localRotation, t => target.localRotation = start * Quaternion.Euler(endValue * t));
			Quaternion end = Quaternion.Euler(endValue);
			return DOTween.Make(target, duration, () => start = target.rotation, t => target.rotation = Quaternion.SlerpUnclamped(start, end, t));
		}

		public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
		{
			Quaternion start = Quaternion.identity;
			return DOTween.Make(target, duration, () => start = target.rotation, t => target.rotation = Quaternion.SlerpUnclamped(start, endValue, t));
		}

		// The scale swings out by punch and back, dying away, and ends where it started.
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			Vector3 start = Vector3.zero;
			Tweener tween = DOTween.Make(target, duration, () => start = target.localScale,
				t => target.localScale = t >= 1f ? start : start + punch * (float)(Math.Sin(t * Math.PI * (vibrato + 1)) * Math.Pow(1f - t, Math.Max(elasticity, 0.01f))));
			tween.ease = Ease.OutQuad;
			return tween;
		}

		public static Tweener DOFade(this Graphic target, float endValue, float duration)
		{
			return Single(target, duration, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue);
		}

		public static Tweener DOFade(this Material target, float endValue, float duration)
		{
			return Single(target, duration, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue);
		}

		// Ends at once every running tween on this target, with its callbacks.
		public static int DOComplete(this Component target)
		{
			// Sequences here also fire their inner callbacks, which DOTween's DOComplete does only
			// when withCallbacks is true.
			int count = 0;
			foreach (Tween t in TweenManager.Active)
			{
				if (Equals(t.target, target))
				{
					t.Complete();
					count++;
				}
			}
			return count;
		}

		// Starts again from the beginning every tween on this target.
		public static int DORestart(this Component target)
		{
			int count = 0;
			foreach (Tween t in TweenManager.Active)
			{
				if (Equals(t.target, target))
				{
					t.Restart();
					count++;
				}
			}
			return count;
		}
	}
}
