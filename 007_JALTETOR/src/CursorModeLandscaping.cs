/*
 * Declares the landscaping cursor mode, a CursorMode subclass that holds references to campus,
 * build, HUD, visualisation and landscape services, plus state for drag gestures over the floor
 * grid. Its handlers are grouped by four drag phases: no drag, drag start, dragging and drag end.
 * Each phase has an area, a line and a splat variant. Terrain edits are declared in pairs that
 * take either a start and end cell or an explicit list of cells. These cover splatting brushes and
 * attributes, and bulldozing terrain, landscape objects and terrain visibility.
 */
using JALTETOR.BuildEvents.Build.Landscaping;
using BELLENO.Core;
using BELLENO.Core.Grid;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR {

    public class CursorModeLandscaping : CursorMode {

        /// <summary>
        /// These collaborators are readonly, so they can only be assigned in a constructor or field
        /// initializer and cannot be swapped while the mode exists.
        /// </summary>
        private readonly CampusState _campusState;
        private readonly BuildLogic _buildLogic;
        private readonly HUDManager _hudManager;
        private readonly VisualisationsManager _visualisationsManager;
        private readonly LandscapingConfig _landscapingConfig;
        private readonly LandscapeManager _landscapeManager;
        private readonly GameEvents _gameEvents;

        /// <summary>
        /// The brush starts as null, so any code reading this field must allow for no brush having
        /// been chosen yet.
        /// </summary>
        private LandscapeBrush _brush = null;

        /// <summary>
        /// The null! initializers only silence nullable warnings; these highlight, arrow and mesh
        /// fields still hold null until something assigns them.
        /// </summary>
        private LandscapeToolHighlight _dragAreaHighlight = null!;
        private GameObject _arrowGameObjectOrigin = null!;
        private GameObject _arrowGameObjectTarget = null!;
        private GameObject _arrowGameObjectLine = null!;
        private MeshFilter _arrowLineMeshFilter = null!;
        private BELLENO.Core.Rendering.MeshStreamsCache _arrowLineMeshCache = null!;

        /// <summary>
        /// Starts at (-1, -1), which no drag size of zero or more can equal, so any first
        /// non-negative size differs from it.
        /// </summary>
        private Vector2 _previousAreaDragSize = new Vector2(-1.0f, -1.0f);
        /// <summary>
        /// The -1 start likewise differs from any line drag length of zero or more.
        /// </summary>
        private int _previousLineDragSize = -1;

        /// <summary>
        /// Holds GridCoord.zero until assigned, so the origin cell is the starting reference.
        /// </summary>
        private GridCoord _previousSplatReferenceCell = GridCoord.zero;
        
        /// <summary>
        /// Null means that no floor hit is stored, both for the press-down position and for the
        /// last valid hit.
        /// </summary>
        private System.Nullable<RaycastFloorAreaHit> _pressDownRaycastHit = null;
        private System.Nullable<RaycastFloorAreaHit> _lastValidRaycastHit = null;

        private bool _bulldozeWasHeldLastTime = false;
        
        /// <summary>
        /// Addressables handles for the arrow line material and the arrow prefab; a default handle
        /// reports itself as not valid until a load assigns one.
        /// </summary>
        private AsyncOperationHandle<Material> _arrowLineMaterialAsyncOperationHandle;
        private AsyncOperationHandle<GameObject> _arrowPrefabAsyncOperationHandle;

        public LandscapeBrush Brush => null;

        public void SetLandscapeBrush(LandscapeBrush brush) { }

        public override void OnBecomeActive() { }
        public override void OnBecomeInactive() { }

        private void OnLandscapingEditModeChanged(ModeChanged mode)  { }

        public override void Destroy()  { }

        public override void CursorUpdate(CursorManager cursorManager, BELLENO.Core.Input.InputManager inputManager) { }

        private void OnNoDrag(RaycastFloorAreaHit hitResult) { }
        private void OnDragStart(RaycastFloorAreaHit hitResult) { }
        private void OnDragging(RaycastFloorAreaHit hitResult) { }
        private void OnDragEnd(RaycastFloorAreaHit endHitResult) { }

        private void HandleAreaDrag_OnNoDrag(RaycastFloorAreaHit hitResult) { }
        private void HandleAreaDrag_OnDragStart(RaycastFloorAreaHit hitResult) { }
        private void HandleAreaDrag_OnDragging(RaycastFloorAreaHit hitResult) { }
        private void HandleAreaDrag_OnDragEnd(RaycastFloorAreaHit endHitResult) { }

        private void HandleLineDrag_OnNoDrag(RaycastFloorAreaHit hitResult) { }
        private void HandleLineDrag_OnDragStart(RaycastFloorAreaHit hitResult) { }
        private void HandleLineDrag_OnDragging(RaycastFloorAreaHit hitResult) { }
        private void HandleLineDrag_OnDragEnd(RaycastFloorAreaHit hitResult) { }

        private void PlaceGameObjectAtPosition(Transform transform, Vector3 localPosition) { }
        private void PlaceGameObjectAtGridCoord(Transform transform, GridCoord cell, float gridSize) { }

        private void HandleSplat_OnNoDrag(RaycastFloorAreaHit hitResult) { }
        private void HandleSplat_OnDragStart(RaycastFloorAreaHit hitResult) { }
        private void HandleSplat_OnDragging(RaycastFloorAreaHit hitResult) { }
        private void HandleSplat_OnDragEnd(RaycastFloorAreaHit hitResult) { }

        private void Splat(RaycastFloorAreaHit hitResult) { }
        private void SplatOnVertex(RaycastFloorAreaHit hitResult) { }

        private void HandleDragFloorHighlight(RaycastFloorAreaHit hitResult, LandscapeBlendProfile blendProfile) { }
        private void HandleDragFloorHighlight(RaycastFloorAreaHit hitResult, int highlightSize, LandscapeBlendProfile blendProfile) { }
        /// <summary>
        /// C# requires the out vertexPosition to be assigned on every return; here it receives its
        /// default, Vector3.zero.
        /// </summary>
        private void HandleFloorHighlightFromVertex(RaycastFloorAreaHit hitResult, LandscapeBlendProfile blendProfile, out Vector3 vertexPosition) { vertexPosition = default; }

        private void HandleGridVisualisation(BELLENO.Core.Input.InputManager inputManager, RaycastFloorAreaHit raycastHit, bool hitSuccess) { }

        private void HandleBrushSizeChange(BELLENO.Core.Input.InputManager inputManager) { }
        private void HandleToolChange(BELLENO.Core.Input.InputManager inputManager) { }
        private void ResetEditMode() { }

        private void Splat(Landscape landscape, LandscapeBrush brush, GridCoord start, GridCoord end) { }
        private void Splat(Landscape landscape, LandscapeBrush brush, System.Collections.Generic.List<GridCoord> cells) { }

        /// <summary>
        /// With the optional parameters left out, the removal set is None and both rebuild flags
        /// are true.
        /// </summary>
        private void SplatAttribute(Landscape landscape, GridCoord start, GridCoord end, LandscapeCellAttributeMap.Attributes attributeToAdd, LandscapeCellAttributeMap.Attributes attributeToRemove = LandscapeCellAttributeMap.Attributes.None, bool rebuildTerrain = true, bool rebuildPaths = true) { }
        private void SplatAttribute(Landscape landscape, System.Collections.Generic.List<GridCoord> cells, LandscapeCellAttributeMap.Attributes attributeToAdd, LandscapeCellAttributeMap.Attributes attributeToRemove = LandscapeCellAttributeMap.Attributes.None, bool rebuildTerrain = true, bool rebuildPaths = true) { }

        private void BulldozeTerrain(Landscape landscape, GridCoord start, GridCoord end) { }
        private void BulldozeTerrain(Landscape landscape, System.Collections.Generic.List<GridCoord> cells) { }

        private void BulldozeLandscapeObject(Landscape landscape, GridCoord start, GridCoord end) { }
        private void BulldozeLandscapeObject(Landscape landscape, System.Collections.Generic.List<GridCoord> cells) { }

        private void BulldozeTerrainVisibility(Landscape landscape, GridCoord start, GridCoord end) { }
        private void BulldozeTerrainVisibility(Landscape landscape, System.Collections.Generic.List<GridCoord> cells) { }

        /// <summary>
        /// The default for bool is false, so this returns false.
        /// </summary>
        private bool ShouldBulldozeTerrainVisibility() => default;
    }
}
