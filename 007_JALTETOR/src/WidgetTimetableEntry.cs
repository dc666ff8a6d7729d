/*
 * Configures one timetable row from a single Set call. The row gets a title, a main icon and a sub
 * line that shows either plain text or text with a small icon and optional progress fill. Set also
 * resizes the row's layout element, applies or clears a locked material, and wires the button so
 * that a click reports the stored period to the caller's callback. Refresh hands the entry to the
 * function stored by Get so the owner can repopulate it. Destroy drops the callbacks and releases
 * both icon handles.
 */
using System;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR {
	public class WidgetTimetableEntry : WidgetUpdate {

		#region Fields
		[SerializeField]
		private RectTransform _rectTransform;
		[SerializeField]
		private LayoutElement _layoutElement;
		[SerializeField]
		private UIButton _buttonEvent;
		[SerializeField]
		private Image _bg, _icon,_progressFill;
		[SerializeField]
		private TMP_Text _textTitle;
		[SerializeField]
		private Transform _rootTextNoIcon, _rootTextWithIcon;
		[SerializeField]
		private TMP_Text _textNoIcon, _textWithIcon;
		[SerializeField]
		private Image _iconWithText;
		[SerializeField]
		private Material _materialLocked;
		private bool _isLocked = false;
		private Action<WidgetTimetableEntry> _func = null;
		private int _period;
		private Action<int> _onButtonClick;
		private SpriteAsyncOperationHandle _iconOperationHandle;
		private SpriteAsyncOperationHandle _iconWithTextOperationHandle;

		#endregion
		
		public float Height => _rectTransform.rect.height;
		public Color Tint => _bg.color;
		public Color TextColor => _textTitle.color;

		#region Constructor
		public void Set(AssetReferenceAtlasedSprite icon, string text, Color textColor, float height, Color? tint, AssetReferenceAtlasedSprite subIcon, string subText, float progress, Action<int> onButtonClick, int period, bool locked, bool allowEvents) {
			_textNoIcon.text = _textWithIcon.text = subText;
			_period = period;
			_onButtonClick = onButtonClick;
			if(subIcon != null) {
				_rootTextNoIcon.gameObject.SetActive(false);
				_rootTextWithIcon.gameObject.SetActive(true);
				Addressables.ReleaseInstance(_iconWithTextOperationHandle);
				_iconWithTextOperationHandle = subIcon.LoadAsset<Sprite>(_iconWithText);
				// A negative progress hides the progress bar, and any other value shows it with a
				// clamped fill. For example, -1 hides the bar, 0.4 fills it to 0.4, and 1.5 fills
				// it to 1.
				var allowsProgress = progress < 0f;
				_progressFill.transform.parent.gameObject.SetActive(!allowsProgress);
				Widget.ResizeLayoutElement(_layoutElement, height);
				_progressFill.fillAmount = Mathf.Clamp01(progress);
			} else {
				_rootTextNoIcon.gameObject.SetActive(true);
				_rootTextWithIcon.gameObject.SetActive(false);
				// Without a sub icon, the requested height is multiplied by
				// PanelManagementHUD.DeviceDPI. With a sub icon, the height is used unscaled.
				Widget.ResizeLayoutElement(_layoutElement, height * PanelManagementHUD.DeviceDPI);
			}
			_isLocked = locked;
			// The locked material is applied when locked and reset to the default otherwise, so a
			// reused entry only shows the locked look when it is locked.
			if(_isLocked) {
				_iconWithText.material = _materialLocked;
				_icon.material = _materialLocked;
				_bg.material = _materialLocked;
			} else {
				_iconWithText.material = null;
				_icon.material = null;
				_bg.material = null;
				// The icon's rotation is reset only on the unlocked path.
				_iconWithText.rectTransform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
			_textTitle.text = text;
			// Clears old listeners first so a reused entry never fires a callback from an earlier
			// Set. When events are off the button is disabled, and it is enabled again when they are on.
			_buttonEvent.Clear();
			if(allowEvents) {
				_buttonEvent.enabled = true;
				_buttonEvent.onClick.AddListener(OnEventClicked);
			} else
				_buttonEvent.enabled = false;
			Addressables.ReleaseInstance(_iconOperationHandle);
			_iconOperationHandle = icon.LoadAsset<Sprite>(_icon);
		}

		/// <summary>
		/// A locked entry shows a floating "locked" message instead of calling back. Otherwise the
		/// period from the last Set is passed on.
		/// </summary>
		private void OnEventClicked() {
			if(_isLocked) {
				HUDManager.FloatingText(BELLENOLocalisation.Get("UI/LOCKED_TIMETABLE_TEXT"));
				return;
			}
			_onButtonClick?.Invoke(_period);
		}

		/// <summary>
		/// Stores the function that Refresh later invokes with this entry. Passing null makes
		/// Refresh do nothing.
		/// </summary>
		public void Get(Action<WidgetTimetableEntry> func) {
			_func = func;
		}

		#endregion

		#region Life-Cycle Methond
		public override void Refresh() {
			_func?.Invoke(this);
		}

		public override void Destroy() {
			_materialLocked = null;
			_func = null;
			_onButtonClick = null;
			_buttonEvent.Clear();
			Addressables.ReleaseInstance(_iconOperationHandle);
			Addressables.ReleaseInstance(_iconWithTextOperationHandle);
			base.Destroy();
		}

		/// <summary>
		/// Always returns null.
		/// </summary>
		public UINavigationFocus GetNavigationFocus()
		{
			return null;
		}

		#endregion
	}
}
