/*
 * Draws a rectangle on the ground while the main button is dragged, and marks the owned, enabled
 * rooms it overlaps as selected. Each frame, CursorUpdate refreshes the world hit position from
 * the cursor raycast. ProcessMouseInputs then tracks the button, and ProcessDrag moves between
 * idle, pending and dragging. Starting a drag creates the visual object and gathers the candidate
 * rooms. Each dragging frame rebuilds the quad mesh and recomputes selections from the start and
 * current hit positions, and releasing the button destroys the visual.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
	public partial class CursorModeDragSelect : CursorMode
	{
		private BELLENO.Core.Input.InputManager _inputManager;
		private CampusState _campusState;
		private BELLENO.Core.Rendering.Camera.CameraLogic _cameraLogic;
		private Camera _camera;
		private BuildLogic _buildLogic;

		// MOUSE DATA
		private bool _bIsMouseDown;
		/// <summary>
		/// True only on the frame the main button goes from up to down. It is cleared when the
		/// cursor is outside, hovers UI or the raycast misses.
		/// </summary>
		private bool _bIsMouseDownJust;

		private bool _currentHitWorldPositionValid;
		private Vector3 _currentHitWorldPosition;

		/// <summary>
		/// Height of the plot under the cursor at press time, used as the vertical offset of the
		/// drag visual.
		/// </summary>
		private float _currentStartPlotHeight;

		// DRAG DATA
		private bool _isDragging = false;
		private bool _isDragCursorPosValid;
		/// <summary>
		/// Set while the button is held but the cursor has not yet moved far enough from
		/// _dragStartWorldPosition to start a drag.
		/// </summary>
		private bool _isDragStartPending = false;
		private string _dragCursorPosInvalidReason;
		private Vector3 _dragStartWorldPosition;

		// DRAG VISUALS
		private GameObject _visualGameObject;
		private MeshFilter _visualMeshFilter;
		private MeshRenderer _visualMeshRenderer;

		private List<GameItemInstance> _allSelectableItems;

		public override void OnBecomeActive()
		{
			base.OnBecomeActive();
		}

		public override void OnBecomeInactive()
		{
			base.OnBecomeInactive();
		}

		public override void CursorUpdate( CursorManager cursorManager, BELLENO.Core.Input.InputManager inputManager )
		{
			AddListeners();

			_cursorManager = cursorManager;
			_inputManager = inputManager;

			ProcessCursorRaycast();

			ProcessMouseInputs();
			ProcessDebugInputs();
		}

		private void AddListeners()
		{
			
		}
		
		private void RemoveListeners()
		{
			
		}

		private void ResetMouseInputData()
		{
			_bIsMouseDownJust = false;
		}
		
		private void ProcessMouseInputs()
		{
			// While the cursor is outside or over a UI element, the button state is not read at
			// all. An ongoing drag therefore neither continues nor ends until the cursor comes
			// back.
			if ( _inputManager.IsCursorInOutside_ThisFrame ||
			     _contextUIController.IsElementHovered )
			{
				ResetMouseInputData();
				return;
			}

			bool bIsMouseDownNow = _inputManager.IsCursorDown_ThisFrame(BELLENO.Core.Input.InputEvents.CURSOR_MAIN1_ID);
			
			_bIsMouseDownJust = bIsMouseDownNow && _bIsMouseDown == false;

			_bIsMouseDown = bIsMouseDownNow;

			if ( _bIsMouseDownJust )
			{
				SetInitialPlotHeight();
			}

			ProcessDrag();
		}

		private void ProcessDebugInputs()
		{
		}
		
		private void SetInitialPlotHeight()
		{
			if ( _currentHitWorldPositionValid == false )
			{
				return;
			}

			PlotInformation plot = _buildLogic.BuildPlan.GetPlotInformation( _currentHitWorldPosition );
			if ( plot != null )
			{
				_currentStartPlotHeight = plot.AnchorColliderHeight;
			}
		}

		private void ProcessCursorRaycast()
		{
			// On a miss, the last hit position is kept but marked invalid, and ProcessDrag still
			// reads that stored position.
			bool bWorldCursorPositionUpdated = _cursorManager.TryUpdateCursorPositionWorld_Always(out Vector3 hitWorldPosition );
			if ( bWorldCursorPositionUpdated == false )
			{
				ResetMouseInputData();
				_currentHitWorldPositionValid = false;
				return;
			}

			_currentHitWorldPosition = hitWorldPosition;
			_currentHitWorldPositionValid = true;
		}
		
		private void InitDrag()
		{
			_isDragStartPending = false;
			_isDragging = true;

			OnDragStart();
		}
		
		private void DeInitDrag()
		{
			_isDragging = false;
		}

		private void ProcessDrag()
		{
			bool bIsMouseDown = _bIsMouseDown;
			
			if ( _isDragging )
			{
				if ( bIsMouseDown == false )
				{
					OnDragEnd();
					DeInitDrag();
					return;
				}

				OnDragging();
				return;
			}

			if ( bIsMouseDown == false )
			{
				_isDragStartPending = false;
				return;
			}

			// Mouse is down and we weren't dragging.

			if ( _isDragStartPending == false )
			{
				_isDragStartPending = true;
				_dragStartWorldPosition = _currentHitWorldPosition;
			}

			// The start threshold is 0.1 world units, compared squared. From (0,0,0), a hit at
			// (0.08,0,0.06) gives 0.0064 + 0.0036 = 0.01, which is not greater than 0.01, so the
			// drag stays pending.
			bool bMoveAmountFoundEnoughForStart = ( ( _currentHitWorldPosition - _dragStartWorldPosition ).sqrMagnitude > 0.10f * 0.10f );
			if ( bMoveAmountFoundEnoughForStart == false )
			{
				return;
			}

			InitDrag();
			OnDragging();
		}

		private void InitAllSelectableItems()
		{
			// The list is rebuilt on each drag start, so rooms enabled or disabled between drags
			// are picked up, and disabled rooms never become candidates.
			_allSelectableItems = new List<GameItemInstance>();
				
			RoomItemStorage roomItemStorage = _buildLogic.RoomItemStorage;
			foreach ( RoomItemInstance room in roomItemStorage.List )
			{
				if ( room.State.Enabled == false )
				{
					continue;
				}
				
				_allSelectableItems.Add( room );
			}
		}

		private void SetDragCursorPosValid( bool bIsValid, string invalidReason = "" )
		{
			_isDragCursorPosValid = bIsValid;
			_dragCursorPosInvalidReason = invalidReason;
		}

		private void OnDragStart()
		{
			CheckCreateDragAreaVisuals();
			InitAllSelectableItems();
		}
		
		private void OnDragging()
		{
 			BuildDragAreaVisual( _dragStartWorldPosition, _currentHitWorldPosition );
			ProcessItemSelections();
		}

		private void OnDragEnd()
		{
			// Only the visual is removed. The items' selection flags and materials stay as the
			// last OnDragging left them.
			DestroyDragAreaVisuals();
		}

		private void CheckCreateDragAreaVisuals()
		{
			if ( _visualGameObject != null )
			{
				return;
			}

			_visualGameObject = new GameObject( "_CursorModeBuildDrag_DragAreaVisuals" );
			_visualMeshFilter = _visualGameObject.AddComponent<MeshFilter>();
			_visualMeshRenderer = _visualGameObject.AddComponent<MeshRenderer>();
			
			_visualMeshRenderer.material = _campusState.CampusStateAssets.CursorDragVisualMaterial;
			_visualMeshRenderer.shadowCastingMode = ShadowCastingMode.Off;
		}
		
		private void CreateDragAreaVisuals()
		{
			CheckCreateDragAreaVisuals();
			
			Mesh mesh = new Mesh ();
			_visualMeshFilter.mesh = mesh;

			UpdateDragAreaVisualsTransform();
		}

		private void DestroyDragAreaVisuals()
		{
			if ( _visualGameObject == null )
			{
				return;
			}

			GameObject.Destroy( _visualGameObject );

			_visualGameObject = null;
			_visualMeshFilter = null;
			_visualMeshRenderer = null;
		}

		/// <summary>
		/// Builds one quad with upward normals from the two drag corners. The quad is widened by
		/// 100 units on each side in x and z and placed 1000 units below the start plot height.
		/// </summary>
		private void BuildDragAreaVisual( Vector3 p0, Vector3 p1 )
		{
			const float centerToRayStart = 100f;
			const float rayHeight = 1000f;
			float yOffset = _currentStartPlotHeight;

			Mesh mesh = _visualMeshFilter.mesh;
			mesh.Clear();

			const int vertexCount = 4;
			Vector3[] vertices = mesh.vertices;
			if ( vertices == null || vertices.Length != vertexCount )
			{
				vertices = new Vector3[vertexCount];
			}

			Vector3[] normals = mesh.normals;
			if ( normals == null || normals.Length != vertexCount )
			{
				normals = new Vector3[vertexCount];
			}

			List<Vector2> list_uvs = new List<Vector2>();
			mesh.GetUVs( 0, list_uvs );
			if ( list_uvs.Count != vertexCount )
			{
				mesh.GetUVs( 0, list_uvs );
			}

			// calculate distances for uvs
			float width = Mathf.Abs( p0.x - p1.x );
			float height = Mathf.Abs( p0.z - p1.z );
			// UVs are measured from p0 and scaled by the longer side, so the texture keeps its
			// aspect. With p0 (2,0,5) and p1 (0,0,1), width 2 and height 4 give maxAxisSize 4,
			// uvmin (-0.5,-1) and uvmax (0,0).
			float maxAxisSize = Mathf.Max( width, height );

			GetMinMaxCoords( p0, p1, out float minx, out float minz, out float maxx, out float maxz );

			float basex = 0;
			if ( p1.x < p0.x )
			{
				minx = p1.x;
				maxx = p0.x;
			}

			float basez = 0;
			if ( p1.z < p0.z )
			{
				minz = p1.z;
				maxz = p0.z;
			}

			Vector3 diroffset = new Vector3( centerToRayStart, 0, centerToRayStart );
			Vector3 normal = Vector3.up;

			Vector2 uvmin = new Vector2();
			Vector2 uvmax = new Vector2();

			//SIZES
			uvmin = new Vector2( ( minx - p0.x ) / maxAxisSize, ( minz - p0.z ) / maxAxisSize );
			uvmax = new Vector2( ( maxx - p0.x ) / maxAxisSize, ( maxz - p0.z ) / maxAxisSize );

			// Vertices go in the order minx/minz, minx/maxz, maxx/maxz, maxx/minz, each pushed
			// outward by diroffset. rayStartPos is reused, so each step changes only one axis.
			int vi = 0;
			int ii = 0;
			float yraypos = -rayHeight;

			Vector3 rayStartPos = new Vector3( minx - basex, yraypos + yOffset, minz - basez ) - diroffset;
			vertices[vi] = rayStartPos;
			normals[vi] = normal;
			list_uvs.Add( uvmin );
			vi++;

			rayStartPos.z = maxz - basez;
			rayStartPos.z += diroffset.z;
			vertices[vi] = rayStartPos;
			normals[vi] = normal;
			list_uvs.Add( new Vector2( uvmin.x, uvmax.y ) );
			vi++;

			rayStartPos.x = maxx - basex;
			rayStartPos.x += diroffset.x;
			vertices[vi] = rayStartPos;
			normals[vi] = normal;
			list_uvs.Add( uvmax );
			vi++;

			rayStartPos.z = minz - basez;
			rayStartPos.z -= diroffset.z;
			vertices[vi] = rayStartPos;
			normals[vi] = normal;
			list_uvs.Add( new Vector2( uvmax.x, uvmin.y ) );

			//INDICES
			int[] indices = new int[] { 0, 1, 2, 2, 3, 0 };
				
			mesh.vertices = vertices;
			mesh.normals = normals;
			mesh.SetUVs( 0, list_uvs );
			// Two triangles, 0-1-2 and 2-3-0, split the quad along its diagonal from vertex 0 to
			// vertex 2.
			mesh.SetIndices( indices, MeshTopology.Triangles, 0 );
		}

		private void GetMinMaxCoords( Vector3 p0, Vector3 p1, out float minx, out float minz, out float maxx, out float maxz )
		{
			minx = Mathf.Min( p0.x, p1.x );
			minz = Mathf.Min( p0.z, p1.z );

			maxx = Mathf.Max( p0.x, p1.x );
			maxz = Mathf.Max( p0.z, p1.z );
		}

		private void ProcessItemSelections()
		{
			// Get indices of all the rooms that intersect our drag rect
			GetMinMaxCoords( _dragStartWorldPosition, _currentHitWorldPosition, out float minx, out float minz, out float maxx, out float maxz );
			
			// Rect uses x and z as its two axes, matching the items' RectXZ. Unity's Overlaps is
			// strict, so a rectangle that only touches an item's edge does not select it.
			Rect draggedRect = new Rect( minx, minz, maxx - minx, maxz - minz );
			for ( int i = 0; i < _allSelectableItems.Count; i++ )
			{
				GameItemInstance gameItemInstance = _allSelectableItems[i];
				// Items whose PurchasedState is not Owned are skipped, and their flags and
				// material are left unchanged.
				if ( gameItemInstance.PurchasedState != "Owned" )
				{
					continue;
				}

				bool wasSelected = gameItemInstance.CursorModeSelectSelected;
				bool wasSelectable = gameItemInstance.CursorModeSelectSelectable;
				
				bool isSelected = false;
				Rect itemRect = gameItemInstance.RectXZ;
				
				if ( draggedRect.Overlaps( itemRect ) )
				{
					isSelected = true;
				}

				gameItemInstance.CursorModeSelectSelected = isSelected;
				// Selectable latches: once an item has been inside the rectangle, it stays
				// selectable even after the rectangle shrinks away from it.
				gameItemInstance.CursorModeSelectSelectable = (wasSelectable ? true : isSelected);
				
				// The material is swapped only when the selected state flips. It uses the
				// selection material on entry and null on exit.
				if ( wasSelected != isSelected )
				{
					gameItemInstance.SetWholeRoomMaterial( isSelected ? _campusState.CampusStateAssets.RoomCursorSelectionMaterial : null );
				}
			}
		}

		public override void DebugDraw()
		{
			
		}
	}
}
