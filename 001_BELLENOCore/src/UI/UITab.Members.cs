using System;
using BELLENO.Core.Localisation;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	/// <summary>
	/// The tab members the game's menus use: titles, selection and the tab-strip order.
	/// </summary>
	public partial class UITab
	{
		/// <summary>
		/// The item list filters this tab shows; the first one names the tab.
		/// </summary>
		public System.Collections.Generic.List<JALTETOR.ItemsListFilterBase> filters = new System.Collections.Generic.List<JALTETOR.ItemsListFilterBase>();

		/// <summary>
		/// Where a tab stands against the open one in a tab strip.
		/// </summary>
		public enum TabState
		{
			Previous = 0,
			Current = 1,
			Next = 2
		}

		/// <summary>
		/// The title shown while the tab is open, and while it is not.
		/// </summary>
		public LocalisedString activeTitle = new LocalisedString();

		public LocalisedString inactiveTitle = new LocalisedString();

		[SerializeField]
		private Image _selectedImageBorder;

		[SerializeField]
		private Image _selectedImageBurst;

		[SerializeField]
		private Image _deselectedImageBorder;

		[SerializeField]
		private Image _deselectedImageBurst;

		/// <summary>
		/// Told whether the tab is now selected, each time IsSelected is set.
		/// </summary>
		public System.Action<bool> onSelected;

		/// <summary>
		/// Raised when the tab's transition animation has finished.
		/// </summary>
		public event System.Action OnAnimationEnded;

		public Image SelectedImageBorder => _selectedImageBorder;

		public Image SelectedImageBurst => _selectedImageBurst;

		public Image DeselectedImageBorder => _deselectedImageBorder;

		public Image DeselectedImageBurst => _deselectedImageBurst;

		/// <summary>
		/// The tab's title label: its first text child.
		/// </summary>
		public TMP_Text TitleLabel => GetComponentInChildren<TMP_Text>(true);

		/// <summary>
		/// The header bar the tab shows its title in; null when it has none.
		/// </summary>
		public Header Header => GetComponentInChildren<Header>(true);

		/// <summary>
		/// The on/off control the tab is clicked and shown selected through; null when it has none.
		/// </summary>
		public UIToggle Toggle => GetComponentInChildren<UIToggle>(true);

		/// <summary>
		/// The input that selects the tab, shown in the menu's prompt while the tab has focus.
		/// </summary>
		[SerializeField]
		public UnityEngine.InputSystem.InputAction Action;

		/// <summary>
		/// The prompt text for the tab: its title.
		/// </summary>
		public string Text => TitleLabel != null ? TitleLabel.text : null;

		public bool IsSelected
		{
			get => CurrentState == EState.Selected;
			set
			{
				CurrentState = value ? EState.Selected : EState.Normal;
				SetState(CurrentState, true);
				onSelected?.Invoke(value);
			}
		}

		/// <summary>
		/// The open tab shows as selected, the others as normal.
		/// </summary>
		public void SetState(TabState tabState)
		{
			IsSelected = tabState == TabState.Current;
		}

		/// <summary>
		/// Shows the tab as selected, or as normal.
		/// </summary>
		public void SetState(bool selected)
		{
			SetState(selected ? EState.Selected : EState.Normal);
		}
	}
}
