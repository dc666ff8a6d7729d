/*
 * Drives a two-state toggle whose handle slides between x = -30 when off and x = 30 when on,
 * changing its sprite to match. Set only stores the state. Refresh swaps the sprite, picks the
 * start and end of the slide, and resets the timer. Animate must then be called each frame to move
 * the handle. The standalone subclass does this from Update after running Setup in Awake.
 */
using TMPro;
using BELLENO.Core.Maths;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR {
	public class WidgetToggleSlider : Widget {

		#region Fields
		[SerializeField]
		private UIButton _button;
		[SerializeField]
		private Image _sliderHandle;
		[SerializeField]
		private Sprite _toggledOnSprite, _toggledOffSprite;
		[SerializeField]
		private RectTransform _sliderHandleTransform;
		[SerializeField]
		private float _animEasingTime;
		[SerializeField]
		private EasingsUtils.Functions _easingFunction;

		private bool _isOn;
		private float _alpha;
		private Vector2 _animStart, _animEnd;

		public UnityEvent<bool> OnValueChanged;

		private bool _callbacksRegistered;
		public bool IsAnimating { get; private set; }

		#endregion

		#region Methods
		public void Setup() {
			if(_callbacksRegistered) return;
			RegisterCallbacks();
			Refresh();
		}

		/// <summary>
		/// Guarded by _callbacksRegistered, so repeated calls add the click listener only once.
		/// </summary>
		public void RegisterCallbacks() {
			if(_callbacksRegistered) return;
			_callbacksRegistered = true;
			Refresh();
			_button.onClick.AddListener(OnButtonPressed);
		}

		/// <summary>
		/// Also removes every OnValueChanged listener, so subscribers must be added again after
		/// re-registering.
		/// </summary>
		public void UnregisterCallbacks() {
			if(!_callbacksRegistered) return;
			_callbacksRegistered = false;
			_button.onClick.RemoveListener(OnButtonPressed);
			OnValueChanged.RemoveAllListeners();
		}

		public void Set(bool isOn) => _isOn = isOn;

		/// <summary>
		/// Setting the timer to the full easing time stops Animate from moving the handle, which is
		/// placed straight at its end position.
		/// </summary>
		public void SetAndSnap(bool isOn) {
			Set(isOn);
			Refresh();
			_alpha = _animEasingTime;
			_sliderHandleTransform.anchoredPosition = _animEnd;
		}

		protected virtual void OnButtonPressed() {
			Set(!_isOn);
			Refresh();
			OnValueChanged?.Invoke(_isOn);
		}

		private void Refresh() {
			IsAnimating = true;
			_alpha = 0f;
			_sliderHandle.sprite = _isOn ? _toggledOnSprite : _toggledOffSprite;
			if(_isOn) {
				_animStart = new Vector2(-30, 0);
				_animEnd = new Vector2(30, 0);
			} else {
				_animStart = new Vector2(30, 0);
				_animEnd = new Vector2(-30, 0);
			}
		}

		/// <summary>
		/// The timer advances by the frame delta and is divided by the easing time before easing.
		/// For example, with 0.2 s easing and 0.05 s frames, the ratios are 0.25, 0.5, 0.75 and
		/// then 1.
		/// </summary>
		public void Animate(float DeltaSeconds) {
			if(_alpha < _animEasingTime) {
				_alpha += DeltaSeconds;
				var alpha = EasingsUtils.EaseOutF(_alpha / _animEasingTime, _easingFunction);
				_sliderHandleTransform.anchoredPosition = Vector2.Lerp(_animStart, _animEnd, alpha);
			}
		}

		#endregion

		#region Life-Cycle Methods
		public override void PrimaryPress() => OnButtonPressed();

		public override void Destroy() {
			UnregisterCallbacks();
			base.Destroy();
		}

		#endregion
	}

	public class WidgetToggleSliderStandalone : WidgetToggleSlider {
		protected override void Awake() => Setup();

		private void Update() {
			if(IsAnimating)
				Animate(Time.deltaTime);
		}
	}
}
