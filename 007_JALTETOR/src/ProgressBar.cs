/*
 * Keeps a serialized progress value and presents it on a Unity Slider and an animated progress-bar
 * image, with optional interpolation at a set speed and a chevron alpha effect held for a set
 * time.
 */
using BELLENO.Core.Audio;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {
	/// <summary>
	/// ExecuteInEditMode makes Unity run OnEnable and Update in the editor as well as in play mode.
	/// </summary>
	[ExecuteInEditMode]
	public class ProgressBar : MonoBehaviour {
		private const float ProgressMinChangeForEffect = 0.005f;

		private const float AlphaChangeTolerance = 0.005f;

		[SerializeField]
		private float _progress;

		[SerializeField]
		private bool _useInterpolation;

		[SerializeField]
		private float _interpolationSpeed;

		[SerializeField]
		private Slider _slider;

		[SerializeField]
		private UIProgressBarImage _animatedProgressBar;

		[SerializeField]
		private float _chevronAnimationHold;

		private bool _initialised;

		private float _steppedProgress;

		private float _interpolatedDeltaSinceSetting;

		private float _chevronAnimationAlphaTarget;

		private float _chevronAnimationAlpha;

		private void OnEnable() {
		}

		public float Progress {
			set {
			}
		}

		private void Update() {
		}

		private void UpdateProgress(float value) {
		}

		private void TrySetSlider(float value, bool interpolated) {
		}
	}
}
