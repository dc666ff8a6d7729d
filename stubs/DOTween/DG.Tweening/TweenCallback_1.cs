// Stand-in for DOTween's TweenCallback<T>, not the real one: only the members this project calls.
namespace DG.Tweening
{
	public delegate void TweenCallback<in T>(T value);
}
