using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELLENO.Core.UI
{
	/// <summary>
	/// The focus members the game's menus use beside the navigation links.
	/// </summary>
	public partial class UINavigationFocus : IPointerClickHandler
	{
		/// <summary>
		/// A click takes the focus, as navigation does (onto an element that can't be pressed only
		/// when navigation may go there), and presses the element: the left button its primary press,
		/// the right its secondary one.
		/// </summary>
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (interactable || _navigateWhenNotInteractable)
				SetFocus();
			if (eventData.button == PointerEventData.InputButton.Left)
				PrimaryPress();
			else if (eventData.button == PointerEventData.InputButton.Right)
				SecondaryPress();
		}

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
		/// The input element this focus belongs to: the nearest one on its object or above it; null when none.
		/// </summary>
		public object Element => GetComponentInParent<JALTETOR.IElementWithInput>();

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
			OnFocusChanged?.Invoke(this);
			OnFocusTaken();
		}

		/// <summary>
		/// Told, with this element, when the focus is taken by it.
		/// </summary>
		public event Action<UINavigationFocus> OnFocusChanged;

		private Vector2 _navigationDirection;

		private UINavigatableElement.EState _uiState;

		/// <summary>
		/// The state the element is shown in: a focused element is highlighted, any other state
		/// is not.
		/// </summary>
		public UINavigatableElement.EState UIState
		{
			get => _uiState;
			set
			{
				_uiState = value;
				if (value.HasFlag(UINavigatableElement.EState.Focused))
					Highlight();
				else
					Unhighlight();
			}
		}

		/// <summary>
		/// Takes the focus for a while, remembering the element that held it so it can be given back.
		/// </summary>
		public void TemporaryTake()
		{
			GameObject selected = EventSystem.current != null ? EventSystem.current.currentSelectedGameObject : null;
			SetPreviousSelection(selected != null ? selected.GetComponent<UINavigationFocus>() : null);
			Select();
		}

		/// <summary>
		/// The direction of the last move sent to this element; reading it clears it, so each move
		/// is seen once.
		/// </summary>
		public Vector2 GetNavigationDirection()
		{
			Vector2 direction = _navigationDirection;
			_navigationDirection = Vector2.zero;
			return direction;
		}

		/// <summary>
		/// Starts the element's slide animation; the base element has none.
		/// </summary>
		public virtual void SlideStart()
		{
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

		/// <summary>
		/// How the focus was reached when it is asked for.
		/// </summary>
		public enum Method
		{
			Directional,
		}

		/// <summary>
		/// Takes the focus, remembering the element it came from (none when null).
		/// </summary>
		public void RequestFocus(Method method, UINavigationFocus previous)
		{
			if (previous != null)
				SetPreviousSelection(previous);
			SetFocus();
		}
	}
}
