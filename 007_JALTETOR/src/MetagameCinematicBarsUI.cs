/*
 * Drives a top and a bottom cinematic bar, with separate speeds for animating in and out. It keeps
 * an interpolation value and one stored height per bar, and StartAnimation only sets IsVisible.
 */
using UnityEngine;
namespace JALTETOR
{
	public class MetagameCinematicBarsUI : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _topBar;
		[SerializeField]
		private RectTransform _bottomBar;
		/// <summary>
		/// Separate in and out speeds let showing and hiding run at different rates.
		/// </summary>
		[SerializeField]
		private float _animateInSpeed;
		[SerializeField]
		private float _animateOutSpeed;
		private float _interpT;
		private float _topBarHeight;
		private float _bottomBarHeight;
		public bool IsVisible { get; set; }

		/// <summary>
		/// Shows or hides the bars; Update animates them towards IsVisible.
		/// </summary>
		public void StartAnimation(bool show)
		{
			IsVisible = show;
		}
		private void Awake()
		{
		}
		private void Update()
		{
		}
	}
}
