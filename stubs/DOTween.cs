// Stand-in for DOTween (DG.Tweening): no frames pass here, so each tween sets its end value at
// once (a punch ends where it began) and its OnComplete runs at once.
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public class Tweener
	{
		public Tweener OnComplete(TweenCallback action)
		{
			action();
			return this;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			target.color = new Color(target.color.r, target.color.g, target.color.b, endValue);
			return new Tweener();
		}

		public static Tweener DOFade(this AudioSource target, float endValue, float duration)
		{
			target.volume = endValue;
			return new Tweener();
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
		{
			target.eulerAngles = endValue;
			return new Tweener();
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			target.localPosition = endValue;
			return new Tweener();
		}

		public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10)
		{
			return new Tweener();
		}
	}
}
