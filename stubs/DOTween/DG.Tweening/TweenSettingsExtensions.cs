// Stand-in for DOTween's TweenSettingsExtensions, not the real one: only the members this project calls.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		/// <summary>Sets the callback called when the tween ends.</summary>
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t != null)
				t.onComplete = action;
			return t;
		}
	}
}
