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

public partial class InputManager : MustCallDestroy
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

	/// <summary>
	/// The input manager in use: the last one made.
	/// </summary>
	public static InputManager Instance { get; private set; }

	/// <summary>
	/// The game's input actions, by action map.
	/// </summary>
	public JALTETOR.InputActions Controls { get; } = new JALTETOR.InputActions();

	public InputManager()
	{
		Instance = this;
	}

	/// <summary>
	/// The inputs a player can remap, and the action group they are read in.
	/// </summary>
	public enum MappableInput
	{
		UI_QUICK_BUTTON_1,
		Finance,
	}

	public enum ActionGroup
	{
		STANDARD,
	}

	/// <summary>
	/// True in the frame the input was pressed in the group. The remappable inputs are bound to
	/// no device, so none is ever down.
	/// </summary>
	public bool GetButtonDown(MappableInput input, ActionGroup group) => false;

	/// <summary>
	/// True in the frame the key action was pressed, and while it is held; bound to no device
	/// either, so never.
	/// </summary>
	public bool GetKeyDown(JALTETOR.KeyAction action) => false;

	public bool GetKeyHeld(JALTETOR.KeyAction action, bool ignoreModifiers, bool ignoreUI, bool ignoreFocus) => false;

	/// <summary>
	/// The first player's input of kind T, made on first request.
	/// </summary>
	public static T GetFirstPlayerInput<T>() where T : new() => FirstPlayerInput<T>.Value;

	private static class FirstPlayerInput<T> where T : new()
	{
		public static readonly T Value = new T();
	}

	/// <summary>
	/// True while the cursor is outside the game view this frame.
	/// </summary>
	public bool IsCursorInOutside_ThisFrame
	{
		get
		{
			Vector3 position = UnityEngine.Input.mousePosition;
			return position.x < 0f || position.y < 0f || position.x > Screen.width || position.y > Screen.height;
		}
	}

	public bool IsCursorDown_ThisFrame(int cursorId)
	{
		return UnityEngine.Input.GetMouseButton(cursorId);
	}
}
