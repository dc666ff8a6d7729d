// Stand-in for DOTween's DOVirtual, not the real one: only the members this project calls.
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>Tweens of plain values with no target: each step's value goes to a callback.</summary>
	public static class DOVirtual
	{
		public static Tweener Color(UnityEngine.Color from, UnityEngine.Color to, float duration, TweenCallback<UnityEngine.Color> onVirtualUpdate)
		{
			return DOTween.Add(new Tweener(t => onVirtualUpdate(new UnityEngine.Color(
				from.r + (to.r - from.r) * t,
				from.g + (to.g - from.g) * t,
				from.b + (to.b - from.b) * t,
				from.a + (to.a - from.a) * t)), duration));
		}
	}
}
