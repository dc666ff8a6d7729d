using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELLENO.Core.UI
{
	/// <summary>
	/// The focus members the game's menus use beside the navigation links.
	/// </summary>
	public partial class UINavigationFocus
	{
		/// <summary>
		/// How a menu shows the focus it starts on.
		/// </summary>
		public enum Mode
		{
			Cursor,
		}

		/// <summary>
		/// No focus: a navigation link or a current focus that leads nowhere.
		/// </summary>
		public static readonly UINavigationFocus None = null;

		/// <summary>
		/// Run when the focus is taken by this element.
		/// </summary>
		public Action onAcquireFocus;

		/// <summary>
		/// The focus that held the selection before this one, where a cancel returns to.
		/// </summary>
		public UINavigationFocus PreviousSelection { get; private set; }

		/// <summary>
		/// The element's rectangle, from its RectTransform; empty without one.
		/// </summary>
		public Rect Rect => transform is RectTransform rectTransform ? rectTransform.rect : default;

		/// <summary>
		/// Whether the event system's current selection is this element.
		/// </summary>
		public bool HasFocus => EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject;

		/// <summary>
		/// The object that holds the focus.
		/// </summary>
		public GameObject FocusObject => gameObject;

		public bool IsChildOf(Transform parent)
		{
			return transform.IsChildOf(parent);
		}

		/// <summary>
		/// Told when the focus is taken by this element and when it leaves it; the element is handed
		/// on as the HUD element it is (null when it is not one).
		/// </summary>
		public event Action<JALTETOR.IHUDElement> FocusInCallback;

		public event Action<JALTETOR.IHUDElement> FocusOutCallback;

		/// <summary>
		/// How many columns (left and right) or rows (up and down) a move from this element skips
		/// in a grid of elements.
		/// </summary>
		public int LeftColumnNavOffset;
		public int RightColumnNavOffset;
		public int UpColumnNavOffset;
		public int DownColumnNavOffset;

		/// <summary>
		/// The elements a move up or down goes to before any other.
		/// </summary>
		public UINavigationFocus UpPriorityTarget;
		public UINavigationFocus DownPriorityTarget;

		/// <summary>
		/// Takes the focus.
		/// </summary>
		public void SetFocus()
		{
			Select();
			onAcquireFocus?.Invoke();
			FocusInCallback?.Invoke(this as JALTETOR.IHUDElement);
			OnFocusTaken();
		}

		/// <summary>
		/// Tells the listeners that the focus has left this element.
		/// </summary>
		public void InvokeFocusOut()
		{
			FocusOutCallback?.Invoke(this as JALTETOR.IHUDElement);
		}

		/// <summary>
		/// Run after the element has taken the focus.
		/// </summary>
		protected virtual void OnFocusTaken()
		{
		}

		/// <summary>
		/// The element that navigation centres on when it comes back to this element's group.
		/// </summary>
		public UINavigationFocus CentreWidget { get; private set; }

		public void SetCentreWidget(UINavigationFocus widget)
		{
			CentreWidget = widget;
		}

		public void SetPreviousSelection(UINavigationFocus previous)
		{
			PreviousSelection = previous;
		}

		/// <summary>
		/// The element this one hands the focus on to.
		/// </summary>
		public UINavigationFocus Focusable { get; private set; }

		public void SetFocusable(UINavigationFocus focusable)
		{
			Focusable = focusable;
		}
	}
}
