// Stand-in for DOTween's DOTweenComponent, not the real one: only the members this project calls.
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>The hidden component that moves DOTween's tweens on once a frame.</summary>
	public class DOTweenComponent : MonoBehaviour
	{
		private void Update()
		{
			DOTween.ManualUpdate(Time.deltaTime, Time.unscaledDeltaTime);
		}
	}
}
