// Stand-in for DOTween's DOTween class, not the real one: only the members this project calls.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// Keeps the running tweens and moves them on each frame, through a DOTweenComponent made with the first tween
	/// (or through ManualUpdate).
	/// </summary>
	public static class DOTween
	{
		private static readonly List<Tween> Running = new List<Tween>();
		private static DOTweenComponent _component;

		internal static T Add<T>(T tween) where T : Tween
		{
			if (_component == null)
			{
				GameObject host = new GameObject("[DOTween]");
				Object.DontDestroyOnLoad(host);
				_component = host.AddComponent<DOTweenComponent>();
			}
			Running.Add(tween);
			return tween;
		}

		public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
		{
			foreach (Tween tween in Running.ToArray())
				if (tween.Advance(deltaTime))
					Running.Remove(tween);
		}

		/// <summary>Kills the tweens whose target is the one given; returns how many.</summary>
		public static int Kill(object targetOrId, bool complete = false)
		{
			int count = 0;
			foreach (Tween tween in Running.ToArray())
			{
				if (!Equals(tween.target, targetOrId))
					continue;
				tween.Kill(complete);
				Running.Remove(tween);
				count++;
			}
			return count;
		}
	}
}
