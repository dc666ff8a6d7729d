/*
 * Runs the cursor state for extending an item by dragging one of its grab points. Each frame,
 * CursorUpdate stores the cursor and input managers, refreshes the cursor raycast and then reads
 * input. A Confirm release accepts the extension, and a CancelPmovementMode release rolls it back.
 * Both routes end by leaving the cursor state through the cursor manager. Cancelling uses the grab
 * point in _grabPoint and the position saved in _dragStartWorldPosition, so both must be set
 * before a cancel can arrive.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
	public partial class CursorModeDragExtend : CursorMode
	{
		private BELLENO.Core.Input.InputManager _inputManager;
		private GrabPoint _grabPoint;
		private GameItemInstance _extendableGameItem;
		private GrabPointExtendableComponent _extendableComponent;
		private Vector3 _dragStartWorldPosition;
		private float _dragStartGrabPointDistance;
		private float _dragLastValidGrabPointDistance;
		private bool _bCancelInputReceived;
		private bool _bCancelPending;
		private bool _bCancelInProgress;
		private bool _pressAndHoldInputReleased;
		private RoomItemPlaceInfoMenu _roomItemInfoMenu;

		private InputActions.CursorActions _cursorActions
		{
			get { return CampusScene.Current.InputActions.Cursor; }
		}

		private InputActions.HUDActions _hudActions
		{
			get { return CampusScene.Current.InputActions.HUD; }
		}

		public override void OnBecomeActive()
		{
			base.OnBecomeActive();
		}

		public override void OnBecomeInactive()
		{
			base.OnBecomeInactive();
		}

		public override void Destroy()
		{
			base.Destroy();
		}

		public override void CursorUpdate( CursorManager cursorManager, BELLENO.Core.Input.InputManager inputManager )
		{
			AddListeners();

			_cursorManager = cursorManager;
			_inputManager = inputManager;

			ProcessCursorRaycast();
			ProcessInputs();

			// This is set again at the end of every update, after any accept or cancel above has
			// already called ExitCursorState.
			_cursorManager.SuppressMouseDownExit = true;
		}

		private void AddListeners()
		{
		}

		private void RemoveListeners()
		{
		}

		private void OnDragStart()
		{
			AddListeners();
		}

		private void OnDragEnd()
		{
			AcceptDragExtensionLastValid();
			RemoveListeners();
		}

		private void OnDragging()
		{
			ValidateItem();
		}

		private void ValidateItem()
		{
			BuildPlotInformation buildPlotInformation = _grabPoint.ExtendableGrabPointComponent.StartBuildPlot as RoomPlot;
			if ( buildPlotInformation == null )
				return;
		}

		private void ProcessInputs()
		{
			ProcessPressAndHoldReleaseInput();

			ProcessCancelInputs();
		}

		private void ProcessPressAndHoldReleaseInput()
		{
			if ( _hudActions.Confirm.WasReleasedThisFrame() == false )
			{
				return;
			}

			_pressAndHoldInputReleased = true;
		}

		private void ProcessCancelInputs()
		{
			// Accept is checked before cancel within a frame. The two checks are independent, so
			// both can run in the same frame.
			ProcessAcceptDragExtension();
			ProcessCancelInput();
		}

		private void ProcessAcceptDragExtension()
		{
			if ( _hudActions.Confirm.WasReleasedThisFrame() == false )
			{
				return;
			}

			AcceptDragExtension();
		}

		private void ProcessCancelInput()
		{
			if ( _cursorActions.CancelPmovementMode.WasReleasedThisFrame() == false )
			{
				return;
			}

			CancelDragExtension();
		}

		private void AcceptDragExtension()
		{
			AcceptDragExtensionLastValid();
		}

		private void AcceptDragExtensionLastValid()
		{
			_cursorManager.ExitCursorState();
		}

		public void CancelDragExtension()
		{
			if ( _bCancelInProgress )
			{
				return;
			}

			// These flags record that a cancel happened. The snap-back below takes effect at once
			// rather than over later frames.
			_bCancelPending = true;
			_bCancelInputReceived = true;

			// Moves the extending object straight back to where the drag began and resets the grab
			// point's distance, which undoes the extension before the state exits.
			_grabPoint.ExtendableGrabPointComponent.ExtendingObject.SetTargetWorldPositionImmediate( _dragStartWorldPosition );
			_grabPoint.ResetDragStartGrabPointCurrentDistance();

			if ( _grabPoint.ExtendableGrabPointComponent.ParentObject is RoomItem )
			{
				(_grabPoint.ExtendableGrabPointComponent.ParentObject as RoomItem).OnDragExtensionCancel();
			}

			AcceptDragExtensionLastValid();
		}

		private void OpenRoomItemPlaceMenu()
		{
			RoomItemPlaceInfoMenu.OpenGrabMenu( _grabPoint.OccupantGameItemInstance );
		}

		private void CloseRoomItemInfoMenu()
		{
			RoomItemPlaceInfoMenu.CloseGrabMenu();
		}

		public override void DebugDraw()
		{
		}
	}
}
