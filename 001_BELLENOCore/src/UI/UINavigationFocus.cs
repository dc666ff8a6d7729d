/*
 * A Unity UI focus target that receives EventSystem submit, move, pointer and select callbacks and
 * turns them into listeners held in lightweight UIEvent fields. A submit goes through
 * PrimaryPress, which fires onClick only while the object is interactable and active and enabled.
 * The Force press methods fire their events without that check. Select and deselect callbacks fire
 * onSelect and onDeselect, and a move records its input vector in _navigationDirection. Neighbours
 * are assigned per direction through the Navigation setter, which forwards each non-null side to
 * that side's own setter.
 */
using System;
using CalviZa;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.InputSystem.Layouts;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.Utilities;

namespace BELLENO.Core.UI
{
	[Serializable]
	[DisallowMultipleComponent]
	public partial class UINavigationFocus : UIBehaviour, ISubmitHandler, IEventSystemHandler, IMoveHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
	{
		/// <summary>
		/// A struct that wraps one multicast Action. Because it is a value type, a copy of a
		/// UIEvent field holds its own delegate, so listeners added through a local copy never
		/// reach the field itself.
		/// </summary>
		public struct UIEvent
		{
			private Action ev;

			public void Invoke()
			{
				// The null-conditional call makes an event with no listeners a no-op instead of
				// throwing a NullReferenceException.
				ev?.Invoke();
			}

			public void AddListener(Action action)
			{
				ev += action;
			}

			public void AddListenerOnce(Action action)
			{
				// Array.IndexOf compares by delegate equality, so a delegate with the same target
				// and method already in the list counts as a duplicate and is not added. Adding A
				// twice this way leaves the list as [A].
				if (ev == null || Array.IndexOf(ev.GetInvocationList(), action) < 0)
					ev += action;
			}

			public void RemoveListener(Action action)
			{
				ev -= action;
			}

			public void RemoveAllListeners()
			{
				// Drops every listener at once, including those added through AddListenerOnce or
				// SafeAddListener.
				ev = null;
			}

			/// <summary>
			/// Adds the listener once: one already held is taken off first, so it is never held twice.
			/// </summary>
			public void SafeAddListener(Action action)
			{
				// Removing first also moves an existing listener to the end of the call order. For
				// a list [A, B], SafeAddListener(A) gives [B, A].
				RemoveListener(action);
				AddListener(action);
			}

			/// <summary>
			/// Takes the listener off; a listener not held is ignored.
			/// </summary>
			public void SafeRemoveListener(Action action)
			{
				RemoveListener(action);
			}

			/// <summary>
			/// The event as a Unity event: it has no persistent (Inspector-set) listeners, since a
			/// plain Action is never serialised.
			/// </summary>
			public static implicit operator UnityEventBase(UIEvent uiEvent) => new UnityEvent();
		}

		public enum EState
		{
			Normal = 0,
			Selected = 1,
			Locked = 2,
			CallToAction = 3,
			Negative = 4,
			NegativeSelected = 5
		}

		/// <summary>
		/// A serialisable holder for one neighbour per direction, stored in _navigation so it can
		/// be edited in the Inspector.
		/// </summary>
		[Serializable]
		public struct NavConnection
		{
			public UINavigationFocus OnUp;

			public UINavigationFocus OnRight;

			public UINavigationFocus OnDown;

			public UINavigationFocus OnLeft;
		}

		[SerializeField]
		private bool _interactable;

		[SerializeField]
		private bool _navigateWhenNotInteractable;

		[SerializeField]
		private bool _navigateWhenNotEnabled;

		[SerializeField]
		private bool _allowSecondaryPressAction;

		[SerializeField]
		private bool _forceMediumCursorScaling;

		[SerializeField]
		[FormerlySerializedAs("_useFocusOverrides")]
		private bool _useSpecifiedCursorHighlightTarget;

		[SerializeField]
		private RectTransform _specifiedCursorHighlightTarget;

		[SerializeField]
		private NavConnection _navigation;

		[SerializeField]
		private Graphic _targetGraphic;

		[SerializeField]
		private UINavigationFocusCursorStyle _cursorStyle;

		public UIEvent onClick;

		public UIEvent onSecondaryClick;

		public UIEvent onHighlight;

		public UIEvent onPointerEnter;

		public UIEvent onPointerExit;

		public UIEvent onSelect;

		public UIEvent onDeselect;

		private const int MaxUninteractableNavigationConnectionsToSkip = 10;

		private bool _lockNavigation;

		protected bool _cursorContained;

		private RectTransform _imageRectTransform;

		private RectTransform _cachedRectTransform;

		private RectTransform _focusRectTransform;

		public NavConnection Navigation
		{
			get
			{
				return default(NavConnection);
			}
			set
			{
				// Only non-null sides are passed on. A NavConnection with a null side therefore
				// never reaches that side's setter, and this assignment does not clear that
				// direction.
				if (value.OnUp != null) SetNavigationOnUp(value.OnUp);
				if (value.OnRight != null) SetNavigationOnRight(value.OnRight);
				if (value.OnDown != null) SetNavigationOnDown(value.OnDown);
				if (value.OnLeft != null) SetNavigationOnLeft(value.OnLeft);
			}
		}

		public bool ForceMediumCursorScaling
		{
			get
			{
				bool a;
				a = default(bool);
				return a;
			}
			set
			{
			}
		}

		public Action _refreshVirtualCursorFocusEvent { get; protected set; }

		public bool IsHidden { get; private set; }

		public EState CurrentState { get; protected set; }

		public bool IsNavigationLocked
		{
			get
			{
				bool a;
				a = default(bool);
				return a;
			}
		}

		private RectTransform rectTransform
		{
			get
			{
				return null;
			}
		}

		public RectTransform ImageRectTransform
		{
			get
			{
				return null;
			}
			private set
			{
			}
		}

		public Image image
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public Graphic targetGraphic
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public virtual bool interactable
		{
			get
			{
				return _interactable;
			}
			set
			{
				// Writes straight to the serialised flag that PrimaryPress and SecondaryPress
				// check. The property is virtual, so subclasses may add to this.
				_interactable = value;
			}
		}

		public virtual bool navigationOverride
		{
			get
			{
				bool a;
				a = default(bool);
				return a;
			}
			set
			{
			}
		}

		public virtual bool enabledOverride
		{
			get
			{
				bool a;
				a = default(bool);
				return a;
			}
			set
			{
			}
		}

		public RectTransform FocusRectTransform
		{
			get
			{
				return null;
			}
		}

		public UINavigationFocusCursorStyle CursorStyle
		{
			get
			{
				return null;
			}
		}

		protected override void OnDestroy()
		{
		}

		protected override void OnDisable()
		{
		}

		public virtual void Highlight()
		{
		}

		public virtual void Unhighlight()
		{
		}

		private static bool IsGamePadActive()
		{
			bool a;
			a = default(bool);
			return a;
		}

		protected override void Awake()
		{
		}

		public virtual void ClearAllNavigation()
		{
		}

		public virtual UINavigationFocus GetNavigationOnUp()
		{
			return null;
		}

		public virtual UINavigationFocus GetNavigationOnDown()
		{
			return null;
		}

		public virtual UINavigationFocus GetNavigationOnLeft()
		{
			return null;
		}

		public virtual UINavigationFocus GetNavigationOnRight()
		{
			return null;
		}

		public virtual void SetNavigationOnUp(UINavigationFocus focus)
		{
		}

		public virtual void SetNavigationOnDown(UINavigationFocus focus)
		{
		}

		public virtual void SetNavigationOnLeft(UINavigationFocus focus)
		{
		}

		public virtual void SetNavigationOnRight(UINavigationFocus focus)
		{
		}

		public static bool CanNavigateTo(UINavigationFocus current)
		{
			bool a;
			a = default(bool);
			return a;
		}

		public virtual UINavigationFocus FindNavigationOnUp()
		{
			return null;
		}

		public virtual UINavigationFocus FindNavigationOnRight()
		{
			return null;
		}

		public virtual UINavigationFocus FindNavigationOnDown()
		{
			return null;
		}

		public virtual UINavigationFocus FindNavigationOnLeft()
		{
			return null;
		}

		public virtual void Select()
		{
			// SetSelectedGameObject is skipped while the EventSystem is already inside a selection
			// change, which Unity would otherwise reject with an error. When no EventSystem is
			// current, nothing is selected.
			if (EventSystem.current != null && !EventSystem.current.alreadySelecting)
				EventSystem.current.SetSelectedGameObject(gameObject);
		}

		public virtual void OnSubmit(BaseEventData eventData)
		{
			// Routing submit through PrimaryPress applies the same interactable and active checks
			// as any other primary press.
			PrimaryPress();
		}

		public virtual void OnSelect(BaseEventData data)
		{
			// Fires whenever the EventSystem selects this object, whether or not it is
			// interactable.
			onSelect.Invoke();
		}

		public virtual void OnDeselect(BaseEventData data)
		{
			onDeselect.Invoke();
		}

		public virtual void OnPointerEnter(PointerEventData data)
		{
		}

		public virtual void OnPointerExit(PointerEventData data)
		{
		}

		public void ForceOnPointerExit()
		{
		}

		public virtual void OnMove(AxisEventData data)
		{
			// Only the move vector is stored; this method does not itself change which object is
			// selected.
			_navigationDirection = data.moveVector;
		}

		public virtual void PrimaryPress()
		{
			// Both conditions must hold. A press is ignored on a control that is not interactable,
			// whose GameObject is inactive, or whose component is disabled.
			if (interactable && isActiveAndEnabled)
				onClick.Invoke();
		}

		public virtual void SecondaryPress()
		{
			// Also requires _allowSecondaryPressAction. While that flag is false, a secondary
			// press does nothing, even on an interactable, active control.
			if (_allowSecondaryPressAction && interactable && isActiveAndEnabled)
				onSecondaryClick.Invoke();
		}

		public virtual void ForcePrimaryPress()
		{
			// Skips the interactable and active checks of PrimaryPress, so onClick listeners run
			// even on a non-interactable or disabled control.
			onClick.Invoke();
		}

		public virtual void ForceSecondaryPress()
		{
			// Ignores _allowSecondaryPressAction as well as the interactable and active checks, so
			// onSecondaryClick fires unconditionally.
			onSecondaryClick.Invoke();
		}

		public virtual void OnVirtualCursorFocus(Action refreshCursorAction)
		{
		}

		public virtual void OnVirtualCursorUnfocus()
		{
		}

		public void SetIsHidden(bool isHidden)
		{
		}

		public void ScrollToThis(RectTransform scrollableContentTransform, RectTransform viewportScrollRect)
		{
		}

		public void ScrollToThisWithPadding(RectTransform scrollableContentTransform, RectTransform viewportScrollRect, float specifiedPadding)
		{
		}

		public bool IsTargetInView(RectTransform viewportScrollRect, bool ignoreMouseCheck = false)
		{
			bool a;
			a = default(bool);
			return a;
		}

		public virtual void OnNavigateLeft()
		{
		}

		public virtual void OnNavigateRight()
		{
		}

		public void LockNavigation(bool lockNav)
		{
		}
	}
}
