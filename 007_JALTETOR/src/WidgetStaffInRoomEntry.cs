using System;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// One row in the room staff list, showing a type label, a name and an optional warning state.
	/// </summary>
	public class WidgetStaffInRoomEntry : Widget
	{
		public UINavigationFocus Button
		{
			get
			{
				return default;
			}
		}

		public UINavigationFocus ButtonDismiss
		{
			get
			{
				return default;
			}
		}

		/// <summary>
		/// Click and dismiss behaviour are passed in as callbacks, so the row holds no game logic
		/// of its own.
		/// </summary>
		public void Set(bool selectable, string textType, string textName, StaffType staffType, bool warning, Action onClicked, Action onDismiss)
		{
		}

		/// <summary>
		/// Shows the staff member's name; onClicked is the owner's handler for the entry's activity.
		/// </summary>
		public void Set(StaffInstance staff, Action<AcademicActivityInstance> onClicked, bool playAnimOnStart)
		{
			SetText(staff != null ? staff.GetNameAsString() : string.Empty);
		}

		private void OnDismiss()
		{
		}

		private void OnClick()
		{
		}

		public override void Destroy()
		{
		}

		/// <summary> Lets the entry's button take input again. </summary>
		public void ActivateInput()
		{
			if (_button != null)
				_button.gameObject.SetActive(true);
		}

		/// <summary> Shows one line of text instead of the type and name. </summary>
		public void SetText(string text)
		{
			if (_textSingleLine != null)
				_textSingleLine.text = text;
		}

		[SerializeField]
		private Image _bg;

		[SerializeField]
		private Image _iconType;

		[SerializeField]
		private TMP_Text _textType;

		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private TMP_Text _textSingleLine;

		[SerializeField]
		private Transform _rootWarning;

		/// <summary>
		/// Separate colours exist for default, locked and warning text, chosen through the
		/// inspector.
		/// </summary>
		[SerializeField]
		private Color _colorWarning;

		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private UIButton _buttonDismiss;

		[SerializeField]
		private Color _colorTextDefault;

		[SerializeField]
		private Color _colorTextLocked;

		[SerializeField]
		private Color _colorTextWarning;

		private Action _onClicked;

		private Action _onDismiss;

		/// <summary>
		/// Handle for the asynchronously loaded type icon, kept so the load can be tracked past
		/// Set.
		/// </summary>
		private SpriteAsyncOperationHandle _iconTypeOperationHandle;
	}
}
