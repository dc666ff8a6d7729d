// Stand-in for DOTween's Tween, not the real one: only the members this project calls.
namespace DG.Tweening
{
	/// <summary>
	/// A running animation of one value over a duration (eased out, quadratic, as DOTween's default).
	/// DOTween advances it each frame; when it ends it calls its completion callback.
	/// </summary>
	public abstract class Tween
	{
		public object target;
		public TweenCallback onComplete;

		internal float duration;
		internal float elapsed;
		internal bool killed;

		/// <summary>Moves the tween on by the time given; true once it has ended (or was killed).</summary>
		internal bool Advance(float deltaTime)
		{
			if (killed)
				return true;
			elapsed += deltaTime;
			float t = duration <= 0f || elapsed >= duration ? 1f : elapsed / duration;
			Apply(t * (2f - t));
			if (t < 1f)
				return false;
			killed = true;
			onComplete?.Invoke();
			return true;
		}

		/// <summary>Stops the tween; with complete, it first jumps to its end value and calls its completion callback.</summary>
		internal void Kill(bool complete)
		{
			if (killed)
				return;
			if (complete)
			{
				elapsed = duration;
				Advance(0f);
			}
			killed = true;
		}

		protected abstract void Apply(float easedPosition);
	}
}
