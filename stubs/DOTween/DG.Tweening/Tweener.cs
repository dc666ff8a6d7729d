// Stand-in for DOTween's Tweener, not the real one: only the members this project calls.
using System;

namespace DG.Tweening
{
	/// <summary>A tween from one value to another, handing each step's value to a setter.</summary>
	public class Tweener : Tween
	{
		private readonly Action<float> _apply;

		internal Tweener(Action<float> apply, float duration)
		{
			_apply = apply;
			this.duration = duration;
		}

		protected override void Apply(float easedPosition)
		{
			_apply(easedPosition);
		}
	}
}
