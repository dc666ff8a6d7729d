using System;
using System.Collections.Generic;
using MessagePack;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;
using Object = System.Object;

namespace BELLENO.Core.Input;

public class InputManager : MustCallDestroy
{
	public class ControllerScrollInputPairing
	{
		public InputAction Action;

		public HUDControlDirection NavigationDirection;
	}

	private struct DragInfo
	{
		/// <summary>
		/// Recorded when the drag begins, so a drag that starts over the interface can be told
		/// apart from one that starts in the scene.
		/// </summary>
		public bool StartDragWasOverGui;

		public bool IsDragging;
	}

	private class ControllerScrollInfo
	{
		public Dictionary<HUDControlDirection, ScrollData> DirectionScrollData;
	}

	public class ScrollData
	{
		/// <summary>
		/// Seconds since the direction was first pressed; with TimeSinceScroll it paces repeated
		/// menu steps while a direction is held.
		/// </summary>
		public float TimeSincePressed;

		public float TimeSinceScroll;

		public bool IsPressed;

		public bool IsActuated;

		public bool PressInProgress;
	}

	private static ProfilerMarker _InputManager_Update_Marker;

	private static ProfilerMarker _ProcessControllerScrollEvents_Marker;

	private Vector3 _lastMousePos;

	private bool _isEditingText;

	/// <summary>
	/// Indexed by mouse button, in step with _quickClick, _quickClickOnSceneStart,
	/// _quickClickOnScene, _dragButtonInfo and _mouseInputsConsumed, so all must stay the same
	/// length.
	/// </summary>
	private readonly float[] _quickClickStart;

	private readonly bool[] _quickClick;

	private readonly float[] _quickClickOnSceneStart;

	private readonly bool[] _quickClickOnScene;

	private readonly DragInfo[] _dragButtonInfo;

	private readonly bool[] _mouseInputsConsumed;

	private PointerEventData _pointerEventData;

	private readonly EventSystem _eventSystem;

	private List<GraphicRaycaster> _graphicRaycasters;

	private bool _currentlyOverScrollbar;

	private bool _currentlyOverInputField;

	private bool _currentlyDraggingScrollbar;

	private PlatformUtils.ControllerType _controllerType;

	private Vector2 _screenPositionPerc;

	private Vector2 _virtualCursorPosition;

	private bool _mouseActive;

	private bool _escapeKeyInputJustPressed;

	/// <summary>
	/// Separate from the just-pressed flag so that only one listener acts on a single escape press.
	/// </summary>
	private bool _escapeKeyInputConsumed;

	private HashSet<UINavigationFocus> _navigationHover;

	public Action OnInputMethodChanged;

	public Action<bool> OnMouseOverGUI;

	public Action<bool> OnEditingTextChanged;

	private List<ControllerScrollInputPairing> _scrollInputPairings;

	/// <summary>
	/// One entry per connected gamepad, so each pad keeps its own per-direction scroll timing.
	/// </summary>
	private Dictionary<Gamepad, ControllerScrollInfo> _controllerScrollInfo;

	public InputManagerConfig _config { get; private set; }

	public List<RaycastResult> RaycastResults { get; }

	public bool Enabled { get; set; }

	public float TimeMouseMoved { get; private set; }

	public bool IsMouseOverGui { get; private set; }

	/// <summary>
	/// Write-only from outside; only this class reads it.
	/// </summary>
	public bool IsFullscreenMenuActive { private get; set; }

	public bool IsMouseOverInteractableGUI { get; private set; }
}
