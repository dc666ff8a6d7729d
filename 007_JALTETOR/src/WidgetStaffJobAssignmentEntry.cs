/*
 * Declares a WidgetUpdate entry with serialized references to a button, an icon, three text
 * labels, a toggle and an expand control. JobType, Owner and State have private setters, so only
 * SetJobType, SetOwner and SetState change them. SetText and SetIsInteractable write to the label
 * and the toggle only when those references are assigned.
 */
using System;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class WidgetStaffJobAssignmentEntry : WidgetUpdate
	{
		public UINavigationFocus NavigationFocus
		{
			get
			{
				return default;
			}
		}

		protected override void Awake()
		{
		}

		private void OnClicked()
		{
		}

		private void OnToggleChanged(bool on)
		{
		}

		public void Set(StaffInstance staff, StaffJobType jobType, Action<bool> onChanged)
		{
		}

		public void Get(Action<WidgetStaffJobAssignmentEntry> func)
		{
		}

		public override void Refresh()
		{
		}

		public override void Destroy()
		{
		}

		/// <summary>
		/// Holds default(StaffJobType) until SetJobType is called.
		/// </summary>
		public StaffJobType JobType { get; private set; }

		public void SetJobType(StaffJobType jobType)
		{
			JobType = jobType;
		}

		/// <summary>
		/// Does nothing if _text is unassigned or destroyed, because Unity's null check treats both
		/// cases as null.
		/// </summary>
		public void SetText(string text)
		{
			if (_text != null)
				_text.text = text;
		}

		public UIManager Owner { get; private set; }

		public void SetOwner(UIManager owner)
		{
			Owner = owner;
		}

		public EToggleState State { get; private set; }

		public void SetState(EToggleState state)
		{
			State = state;
		}

		/// <summary>
		/// Changes only the toggle's interactable flag and leaves _button and _buttonExpand as they
		/// are.
		/// </summary>
		public void SetIsInteractable(bool interactable)
		{
			if (_toggle != null)
				_toggle.interactable = interactable;
		}

		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private TMP_Text _text;

		[SerializeField]
		private TMP_Text _textNotQualified;

		[SerializeField]
		private TMP_Text _textCounts;

		[SerializeField]
		private Toggle _toggle;

		[SerializeField]
		private Transform _rootExpand;

		[SerializeField]
		private UIButton _buttonExpand;

		private Action<WidgetStaffJobAssignmentEntry> _func;

		private Action<bool> _onChanged;

		private SpriteAsyncOperationHandle _iconOperationHandle;
	}
}
