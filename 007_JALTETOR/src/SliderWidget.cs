/*
 * A Widget around a Unity Slider that takes part in left and right navigation, with a serialized
 * step size for controller input and a flag for reading that step as a percentage.
 */
using BELLENO.Core.Audio;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {
	public class SliderWidget : Widget {
		[SerializeField]
		protected Slider _slider;

		[SerializeField]
		private float _controllerIncrements;

		[SerializeField]
		private bool _useControllerIncrementAsPercentage;

		protected bool _isSliderInteractable;

		public override void Destroy() {
		}

		/// <summary>
		/// FindNavigationOnLeft and FindNavigationOnRight both return null.
		/// </summary>
		public override UINavigationFocus FindNavigationOnLeft() {
			return default(UINavigationFocus);
		}

		public override UINavigationFocus FindNavigationOnRight() {
			return default(UINavigationFocus);
		}

		public override void OnNavigateLeft() {
		}

		public override void OnNavigateRight() {
		}

		/// <summary>
		/// Returns the default float, 0.
		/// </summary>
		private float GetControllerIncrement() {
			float result = default(float);
			return result;
		}
	}
}
