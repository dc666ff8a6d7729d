// Stand-in for DOTween's ShortcutExtensions, not the real one: only the members this project calls.
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>Kills the tweens that have this component as their target; returns how many.</summary>
		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}
	}
}
