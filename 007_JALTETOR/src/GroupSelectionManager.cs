/*
 * Keeps a multi-entity selection of wall, floor and ceiling items in the level editor and drags
 * the whole group along with whichever selected item the user starts placing, the group leader.
 * Selection is toggled or reset from the entity under the cursor. Each selected entity gets a
 * SelectedEntityInfo that holds two instantiated highlight visuals plus its offset from the
 * leader, a floor area, and a world position and yaw. The placement callbacks must run in order.
 * OnPlaceEntityStart or OnPlaceEntityStartCopy records the leader and gives the other entities
 * fresh preplace validation data. Update then moves the leader toward a mouse raycast and carries
 * the rest by their offsets, and OnPlaceEntityPlaced or OnPlaceEntityCancel restores them and
 * tears that data down. A cancel that sells or destroys raises sell, asset and analytics events
 * for each selected entity instead of restoring it.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Input;
using UnityEngine;
using System.Collections.Generic;
using BELLENO.Core.UI;
using JALTETOR.BuildEvents;
using JALTETOR.BuildEvents.Cursor;
using JALTETOR.GameLevelEditor;
using BELLENO.Core.Utils;
using I2.Loc;
using UnityEngine.UI;

namespace JALTETOR
{
    // Wrapper class around selected entities when user selects a Group Selection
    public class GroupSelectionManager
    {
        /// <summary>
        /// Per-entity record kept in _selectedEntities. CreateSelectedEntityInfo instantiates the
        /// two highlight objects and DestroySelectedEntityInfo releases them.
        /// InitialiseChildEntitiesForMoving fills the offset and original fields, and only for
        /// entries other than the leader's.
        /// </summary>
        public class SelectedEntityInfo
        {
            public GameItemInstance Entity = null;
            public LevelEditorPlotItemLayerVisual HighlightVisual = null;
            public DragSelectItemVisual HighlightVisual2 = null;
            /// <summary>
            /// World-space difference from the leader's position when the move began.
            /// ProcessMoveSelection adds it to the leader's current position, so children translate
            /// with the leader and the offset itself is not turned by the leader's yaw.
            /// </summary>
            public Vector3 Offset = new Vector3();
            public FloorAreaInstance OriginalParentFloorArea = null;
            /// <summary>
            /// An x of -1 is treated as a marker: FinaliseChildEntitiesForMoving,
            /// ProcessMoveSelection and AreAllSelectionChildItemsValid skip such entries. The
            /// leader's entry is set to (-1,-1,-1) when no floor area is recorded for it.
            /// </summary>
            public Vector3 OriginalWorldPosition = new Vector3();
            /// <summary>
            /// Yaw in degrees taken from localEulerAngles.y. Children get this value plus the
            /// leader's yaw change during a move, and it is -1 on the leader's entry in the same
            /// case as the position marker.
            /// </summary>
            public float OriginalWorldRotation = 0;
        }

        /// <summary>
        /// Kept in selection order and searched linearly by reference; each entity appears at most
        /// once because SelectEntity checks before adding.
        /// </summary>
        private List<SelectedEntityInfo> _selectedEntities;

        /// <summary>
        /// The entity the user is actually placing; every other selected entity follows it while
        /// _bGroupLeaderMoving is set.
        /// </summary>
        private GameItemInstance _groupLeader;
        private bool _bSelectionMoving;
        /// <summary>
        /// Filled only when the leader's entry records a floor area. That floor area is removed
        /// from the list before it is passed to LevelEditorHelper during validation.
        /// </summary>
        private List<FloorAreaInstance> _blueprintFoorAreas; // Floor areas in the current level editor blueprint room. Used when adjusting entity position

        /// <summary>
        /// SmoothDamp velocity state that must persist across frames, which is why it lives in a
        /// field rather than a local.
        /// </summary>
        private Vector3 _positionDampVelocity = new Vector3(); 
        /// <summary>
        /// Angular velocity state for Mathf.SmoothDampAngle, kept between frames for the same
        /// reason as the position velocity.
        /// </summary>
        private float _rotationDampVelocity = 0;

        /// <summary>
        /// Reset to zero at the start and end of each move; UpdateRoomItemInfoMenu enables the info
        /// menu only while it is zero.
        /// </summary>
        private int _numInvalidChildItems;


        /// <summary>
        /// Gates the per-frame move in Update. It is cleared by placement, cancel, editor
        /// activation, the placing-state check and ClearAllSelectedEntities.
        /// </summary>
        private bool _bGroupLeaderMoving;
        /// <summary>
        /// Leader yaw when the move began, the baseline for turning children by the leader's change
        /// in yaw.
        /// </summary>
        private float _groupLeaderStartRotationY;
        private Vector3 _groupLeaderPreviousPosition = new Vector3();
        /// <summary>
        /// Captured by SetupGroupLeader and copied into _groupLeaderStartRotationY by both start
        /// methods.
        /// </summary>
        private float _groupLeaderPreviousRotationY;

        private RoomItemPlaceInfoMenu _roomItemInfoMenu;

        private InputManager _inputManager;
        private CursorManager _cursorManager;
        private CampusState _campusState;
        private BuildLogic _buildLogic;


        /// <summary>
        /// Unsubscribes the bus handlers, then destroys every highlight visual and empties the
        /// selection.
        /// </summary>
        public void Destroy()
        {
            RemoveListeners();
            ClearAllSelectedEntities();
        }

        /// <summary>
        /// A null entity returns false, and so does any category outside the three room wall, floor
        /// and ceiling ones (doors and windows included), so those cannot join a group.
        /// </summary>
        public bool IsGroupSelectionAllowedForEntity(GameItemInstance entity)
        {
            return (entity != null && ( entity.Definition.CategoryId == "CATEGORY_ROOM_WALL"
                                     || entity.Definition.CategoryId == "CATEGORY_ROOM_FLOOR"
                                     || entity.Definition.CategoryId == "CATEGORY_ROOM_CEILING"));
        }

        /// <summary>
        /// Called every frame. The right-click check runs first: if it clears the selection,
        /// _bGroupLeaderMoving is already false and no move happens this frame.
        /// </summary>
        public void Update()
        {
            ProcessRightClickClearSelection();

            if (_bGroupLeaderMoving && _groupLeader != null)
            {
                ProcessMoveSelection();
                // Recolours highlights from the Result most recently stored in each entity's
                // preplace data by ProcessItemValidations.
                ProcessSelectionVisuals();
            }
        }

        public void OnPlaceEntityStart(GameItemInstance entity)
        {
            // A single selected item, or an entity outside the selection, is left to normal
            // single-item placement.
            if (!IsEntitySelected(entity) || _selectedEntities.Count <= 1)
            {
                return;
            }

            SetupGroupLeader(entity);
            // SetupGroupLeader has just read the leader's yaw, so this records it as the baseline
            // for rotating children.
            _groupLeaderStartRotationY = _groupLeaderPreviousRotationY;
            // Needs _groupLeader set first, because it looks up the leader's entry to decide which
            // entries are children.
            InitialiseChildEntitiesForMoving();

            _bGroupLeaderMoving = true;
            _bSelectionMoving = true;
        }

        public void OnPlaceEntityStartCopy(GameItemInstance oldLeaderEntity, GameItemInstance newLeaderEntity)
        {
            // With fewer than two selected, or an old leader outside the selection, the copy is
            // treated as an ordinary single placement.
            if (!IsEntitySelected(oldLeaderEntity) || _selectedEntities.Count <= 1)
            {
                return;
            }

            // The old leader is set only so CopyNonLeaderSelectedEntities can tell it apart. That
            // loop deselects every original, leader included, so the new leader is then added to
            // the selection and made leader.
            _groupLeader = oldLeaderEntity;
            CopyNonLeaderSelectedEntities();

            SelectEntity(newLeaderEntity, true);
            SetupGroupLeader(newLeaderEntity);
            _groupLeaderStartRotationY = _groupLeaderPreviousRotationY;
            InitialiseChildEntitiesForMoving();

            _bGroupLeaderMoving = true;
            _bSelectionMoving = true;
        }

        public void OnPlaceEntityPlaced(GameItemInstance entity)
        {
            // Placements of entities other than the current leader, or outside a group move, are
            // ignored.
            if (_bGroupLeaderMoving && entity == _groupLeader)
            {
                FinaliseChildEntitiesForMoving();
                _bGroupLeaderMoving = false;
                _bSelectionMoving = false;
            }
        }

        public void OnPlaceEntityCancel(bool bSold, bool bDestroyed, bool bRestroredToOriginal)
        {
            // Only a cancel during a group move does anything; bRestroredToOriginal is not
            // consulted.
            if (!_bGroupLeaderMoving)
            {
                return;
            }

            // A sold or destroyed group only raises events for every selected entity and is not
            // returned to its floor area. Either way the selection is cleared afterwards.
            if (bSold || bDestroyed)
            {
                RaiseSelectedEntitySoldAndDestroyedEvents(bSold, bDestroyed);
            }
            else
            {
                FinaliseChildEntitiesForMoving();
            }

            _bSelectionMoving = false;
            ClearAllSelectedEntities();
        }

        public void OnPlaceEntityValidate()
        {
            ProcessItemValidations();
        }

        /// <summary>
        /// True when every entry other than the leader's has a Valid result. The leader's own
        /// result is not checked here.
        /// </summary>
        public bool IsSelectionValidForPlacement()
        {
            return AreAllSelectionChildItemsValid();
        }

        public int GroupSelectionItemsCount()
        {
            return _selectedEntities.Count;
        }

        /// <summary>
        /// Builds a new list on each call in selection order, so callers can iterate it while
        /// _selectedEntities changes.
        /// </summary>
        public List<GameItemInstance> GetSelectedEntities()
        {
            var selectedEntities = new List<GameItemInstance>();
            foreach (var selectedItem in _selectedEntities)
            {
                selectedEntities.Add(selectedItem.Entity);
            }

            return selectedEntities;
        }

        private void AddListeners()
        {
            EventBus.AddListener<ItemPlacementCancelled>(OnItemPlacementCancelled);
            EventBus.AddListener<Select>(OnSelect);
            EventBus.AddListener<ToggleGroupSelection>(OnToggleGroupSelection);
            EventBus.AddListener<SetGroupSelection>(OnSetGroupSelection);
        }

        /// <summary>
        /// Uses the same handler methods as AddListeners so each removal matches its registration.
        /// </summary>
        private void RemoveListeners()
        {
            EventBus.RemoveListener<ItemPlacementCancelled>(OnItemPlacementCancelled);
            EventBus.RemoveListener<Select>(OnSelect);
            EventBus.RemoveListener<ToggleGroupSelection>(OnToggleGroupSelection);
            EventBus.RemoveListener<SetGroupSelection>(OnSetGroupSelection);
        }

        private void ProcessRightClickClearSelection()
        {
            // If Right Mouse button is pressed or finger-tapped
            if (_inputManager.GetKeyDown(KeyAction.UI_SECONDARY_ACTION)) 
            {
                ClearAllSelectedEntities();
            }
        }

        private void OnSelect(Select e)
        {
        }

        private void OnToggleGroupSelection(ToggleGroupSelection e)
        {
            // The entity under the cursor. A null or disallowed entity leaves the selection
            // unchanged, and an allowed one flips between selected and not.
            var entity = _cursorManager.GetFocussedManagedEntity() as GameItemInstance;
            if (IsGroupSelectionAllowedForEntity(entity))
            {
                if (IsEntitySelected(entity))
                {
                    SelectEntity(entity, false);
                }
                else
                {
                    SelectEntity(entity, true);
                }
            }
        }

        private void OnSetGroupSelection(SetGroupSelection e)
        {
            // Clears first, so the result is a single-entity selection, or an empty one when the
            // cursor is not on an allowed entity.
            ClearAllSelectedEntities();

            var entity = _cursorManager.GetFocussedManagedEntity() as GameItemInstance;
            if (IsGroupSelectionAllowedForEntity(entity))
            {
                SelectEntity(entity, true);
            }
        }

        private void OnLevelEditorActivation(GameLevelEditor.LevelEditorEvents.EditorActivation e)
        {
            // Drops any move in progress and the whole selection when the level editor is
            // activated.
            _bGroupLeaderMoving = false;
            _bSelectionMoving = false;
            ClearAllSelectedEntities();
        }

        private void OnItemPlacementCancelled(ItemPlacementCancelled e)
        {
        }

        private bool IsEntitySelected(GameItemInstance entity)
        {
            return (entity != null && GetSelectedEntityInfo(entity) != null);
        }

        /// <summary>
        /// Linear search by reference; null input returns null without scanning.
        /// </summary>
        private SelectedEntityInfo GetSelectedEntityInfo(GameItemInstance entity)
        {
            if(entity == null)
            {
                return null;
            }

            foreach(var entityInfo in _selectedEntities)
            {
                if(entityInfo.Entity == entity)
                {
                    return entityInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Selecting an already selected entity or deselecting an unselected one changes nothing in
        /// the list, but OnEntitySelected still runs. Deselection destroys the highlight visuals
        /// before the entry is removed.
        /// </summary>
        private void SelectEntity(GameItemInstance entity, bool bSelected)
        {
            if (bSelected)
            {
                var selectedEntityInfo = GetSelectedEntityInfo(entity);
                if (selectedEntityInfo == null)
                {
                    selectedEntityInfo = CreateSelectedEntityInfo(entity);
                    _selectedEntities.Add(selectedEntityInfo);
                }
            }
            else
            {
                var entityInfo = GetSelectedEntityInfo(entity);
                if (entityInfo != null)
                {
                    DestroySelectedEntityInfo(entityInfo);
                    _selectedEntities.Remove(entityInfo);
                }
            }

            OnEntitySelected(entity, bSelected);
        }

        private void ClearAllSelectedEntities()
        {
            // Destroys the visuals and fires the deselect hook for each entry, then clears the
            // list in one step after the loop rather than removing entries while iterating.
            foreach (var selectedEntity in _selectedEntities)
            {
                DestroySelectedEntityInfo(selectedEntity);

                // Deselect entity events
                OnEntitySelected(selectedEntity.Entity, false);
            }

            _selectedEntities.Clear();

            _bGroupLeaderMoving = false;
        }

        /// <summary>
        /// Replaces every non-leader selected entity with a fresh copy registered in the blueprint,
        /// and destroys the original's state. It iterates a snapshot list because SelectEntity adds
        /// each copy to and removes each original from _selectedEntities inside the loop, which
        /// would otherwise break the foreach. Every original, including the leader's entry, is
        /// deselected.
        /// </summary>
        private List<GameItemInstance> CopyNonLeaderSelectedEntities()
        {
            var copiedEntities = new List<GameItemInstance>();

            bool bGroupLeaderCopied = false;
            // Fetched once before the loop and then used to decide whether each copy still needs
            // registering.
            var editedEntities = _campusState.GetBlueprint().GetEditedEntities();
            var rootEntities = _campusState.GetBlueprint().GetRootEntities();

            // Copy selected entities and clear original entity states
            foreach (var selectedEntity in new List<SelectedEntityInfo>(_selectedEntities))
            {
                if(selectedEntity.Entity == _groupLeader)
                {
                    bGroupLeaderCopied = true;
                }
                else
                {
                    // Copy entity
                    var entityDefinition = selectedEntity.Entity.Definition;
                    // The copy is created from the same definition, and its properties are then
                    // copied by reflection. A failed copy only logs a warning, and the loop goes
                    // on with that copy.
                    var copyEntity = _campusState.GetBlueprint().CreateEntity(entityDefinition);

                    bool bResult = BELLENO.Core.Utils.ReflectionUtils.CopyProperties(selectedEntity.Entity, copyEntity);
                    if (!bResult)
                    {
                        BELLENO.Core.Utils.DebugUtils.AssertWarning("BELLENO.Core.Utils", "Failed to copy entity: " + LocalizationManager.GetTranslation(entityDefinition.Name));
                    }

                    // The copy is placed into the recorded floor area at the original's starting
                    // world position, not where the original is now.
                    if(selectedEntity.OriginalParentFloorArea != null)
                    {
                        selectedEntity.OriginalParentFloorArea.AddChild(copyEntity, selectedEntity.OriginalWorldPosition);
                    }


                    // Setup main entity correctly
                    selectedEntity.Entity.SetPosition(selectedEntity.OriginalWorldPosition);
                    var roomTemplate = selectedEntity.OriginalParentFloorArea.RoomTemplate;
                    copyEntity.RoomTemplate = roomTemplate;
                    copyEntity.RoomTemplate.SetCachedState(RoomTemplate.CachedState.Invalid);
                    copyEntity.SetCanInteract(false);
                    // Only when the original has no parent transform is the copy also added to the
                    // room template as a child.
                    if (selectedEntity.Entity.GameObjectTransform.parent == null)
                    {
                        roomTemplate.AddChild(copyEntity, true);
                    }

                    // Each of the copy's placement delegates gets its OnSpawn call, as for a newly
                    // spawned item.
                    foreach (var placeDelegate in copyEntity.PlacementDelegates)
                    {
                        placeDelegate.OnSpawn();
                    }

                    // Destroy state of original
                    selectedEntity.Entity.Destroy();
                    // After Destroy the original is expected to have no destroy bounds and to
                    // ignore the preplace material.
                    BELLENO.Core.Utils.DebugUtils.Assert(selectedEntity.Entity.DestroyBounds == null);
                    BELLENO.Core.Utils.DebugUtils.Assert(selectedEntity.Entity.ignorePreplaceMaterial == true);


                    // Add to edited items if new
                    if (!editedEntities.Contains(copyEntity))
                    {
                        // A copy not yet among the edited entities starts in InvalidPlacement
                        // before it is added, so it counts as unplaced.
                        copyEntity.SetPlacementState(BELLENO.World.Rooms.Item.PlacementState.InvalidPlacement);

                        _campusState.GetBlueprint().AddEditedEntity(copyEntity);
                    }

                    // Add rooms items to array of root items
                    if (!rootEntities.Contains(copyEntity))
                    {
                        copyEntity.SetCanInteract(false);
                        _campusState.GetBlueprint().AddRootEntity(copyEntity);
                    }


                    copiedEntities.Add(copyEntity);

                    // The copy joins the selection with new highlight visuals, in place of the
                    // original deselected below.
                    SelectEntity(copyEntity, true);
                }

                SelectEntity(selectedEntity.Entity, false);
            }

            // Asserts that the leader was found in the selection.
            BELLENO.Core.Utils.DebugUtils.Assert(bGroupLeaderCopied);

            return copiedEntities;
        }

        /// <summary>
        /// Asserts the entity is not already selected. It then instantiates the two prefabs named
        /// by the entity's custom properties and binds both visuals to the entity, the first under
        /// the "Selected" label.
        /// </summary>
        private SelectedEntityInfo CreateSelectedEntityInfo(GameItemInstance entity)
        {
            BELLENO.Core.Utils.DebugUtils.Assert(GetSelectedEntityInfo(entity) == null);

            var entityInfo = new SelectedEntityInfo();

            entityInfo.Entity = entity;

            var highlightPrefab = entity.GetCustomProperty("LevelEditorPlotItemLayerVisualPrefab");
            entityInfo.HighlightVisual = UnityEngine.Object.Instantiate(highlightPrefab).GetComponent<LevelEditorPlotItemLayerVisual>();
            entityInfo.HighlightVisual.Initialise(entity, "Selected");

            var highlightPrefab2 = entity.GetCustomProperty("DragSelectItemVisualPrefab");
            entityInfo.HighlightVisual2 = UnityEngine.Object.Instantiate(highlightPrefab2).GetComponent<DragSelectItemVisual>();
            entityInfo.HighlightVisual2.Initialise(entity);

            return entityInfo;
        }

        /// <summary>
        /// Only tears down the two visuals; the caller removes the entry from _selectedEntities.
        /// </summary>
        private void DestroySelectedEntityInfo(SelectedEntityInfo entityInfo)
        {
            entityInfo.HighlightVisual.OnDestroy();
            entityInfo.HighlightVisual2.OnDestroy();
        }

        private void OnEntitySelected(GameItemInstance entity, bool bSelected)
        {
        }

        /// <summary>
        /// Records the leader and reads its world position and local yaw, the yaw becoming the
        /// rotation baseline.
        /// </summary>
        private void SetupGroupLeader(GameItemInstance entity)
        {
            _groupLeader = entity;
            _groupLeaderPreviousPosition = _groupLeader.GameObjectTransform.position;
            _groupLeaderPreviousRotationY = _groupLeader.GameObjectTransform.localEulerAngles.y;
        }

        /// <summary>
        /// Prepares children for a group move. When the leader's entry records a floor area, every
        /// selected entity leaves it, the leader last. Each child that passes GetEntityPositionData
        /// gets its offset and original placement recorded, new preplace validation data with a
        /// gizmo, and the movement effect. Children that fail that check are skipped and keep their
        /// earlier field values. The floor's room template is then set to Invalid so it is not
        /// collided with.
        /// </summary>
        private void InitialiseChildEntitiesForMoving()
        {
            _numInvalidChildItems = 0;

            var groupLeaderSelectedInfo = GetSelectedEntityInfo(_groupLeader);
            var groupLeaderWorldPosition = _groupLeader.GameObjectTransform.position;
            var groupLeaderParent = _groupLeader.GameObjectTransform.parent;
            var selectedEntities = GetSelectedEntities();

            // Read from the leader's entry, so a leader with no recorded floor area takes the
            // baseplate path and nothing is unparented.
            var parentFloorArea = groupLeaderSelectedInfo.OriginalParentFloorArea;
            bool bIsBaseplateAreaLeader = (parentFloorArea == null);

            // Take children out of Parent FloorArea for prelacement validation purposes
            if (!bIsBaseplateAreaLeader)
            {
                // Take children out of floor area's item container so they don't collide with floor area, while placing
                foreach (var child in selectedEntities)
                {
                    parentFloorArea.UnparentEntityIgnoreManagedEntity(child);
                    BELLENO.Core.Utils.ReflectionUtils.CallMethodOnAllInheritedClasses(child, "OnSetWorldPosition"); // Hack to fix Cursor's world position tracking
                }
                parentFloorArea.UnparentEntityIgnoreManagedEntity(_groupLeader); // Needs to be done after others, so group leader is final call
                parentFloorArea.SetEntityTransformId(-1); // Resets id

                // Every floor area in the blueprint except the one being left, for validation
                // against the others.
                _blueprintFoorAreas = _campusState.GetBlueprint().GetAllInstancesOfRoomType<FloorAreaInstance>();
                _blueprintFoorAreas.Remove(parentFloorArea);
            }

            // Setup child entities for preplacement
            foreach (var selectedInfo in _selectedEntities)
            {
                if (selectedInfo != groupLeaderSelectedInfo)
                {
                    var entity = selectedInfo.Entity;

                    UnityEngine.Transform transform;
                    Vector3 entityPosition;
                    float entityRotation;
                    if (!GetEntityPositionData(entity, out transform, out entityPosition, out entityRotation))
                        continue;

                    transform.position = entityPosition;

                    // Store info between original parent floor area and world position from group leader
                    selectedInfo.Offset = entityPosition - groupLeaderWorldPosition;
                    // Every child records the leader's floor area, not one of its own.
                    selectedInfo.OriginalParentFloorArea = parentFloorArea;
                    selectedInfo.OriginalWorldPosition = entityPosition;
                    selectedInfo.OriginalWorldRotation = entityRotation;

                    if(parentFloorArea != null)
                    {
                        parentFloorArea.SetEntityTransformId(-1);
                    }

                    // Preplace data must be absent here; it is created for the move and destroyed
                    // in FinaliseChildEntitiesForMoving.
                    Debug.Assert(entity.PreplaceValidationData == null);
                    entity.PreplaceValidationData = ScriptableObject.CreateInstance<ItemPreplaceValidationData>();
                    entity.PreplaceValidationData.CreateGizmo(null);

                    // Falls back to the editor's red flash material when the new data has none.
                    if (entity.PreplaceValidationData.FlashMaterial == null)
                    {
                        entity.PreplaceValidationData.FlashMaterial = GameplayLevelEditorManager.Instance.Data.FlashMaterialRed;
                    }

                    // Raises each overlap offset by half its radius, for indexes that exist in
                    // both arrays; a radius of 2 lifts its offset by 1 unit.
                    var radii = entity.PreplaceOverlapRadii;
                    if( radii != null )
                    {
                        for ( var i = 0; i < radii.Length; ++i)
                        {
                            if(i >= entity.PreplaceValidationData.overlapOffsets.Count)
                            {
                                break;
                            }

                            entity.PreplaceValidationData.overlapOffsets[i] += Vector3.up * radii[i] / 2;
                        }
                    }

                    // Tests the entity's state once, then clears the overlap flag so a child does
                    // not start the move flagged as overlapping.
                    entity.PreplaceValidationData.TestEntityState(entity);
                    entity.PreplaceValidationData.bOverlapResult = false;

                    // The null-conditional call skips unparenting on the baseplate path.
                    parentFloorArea?.UnparentEntityIgnoreManagedEntity(entity);
                    BELLENO.Core.Utils.ReflectionUtils.CallMethodOnAllInheritedClasses(entity, "OnSetWorldPosition"); // Hack to fix Cursor's world position tracking


                    // Enemies need to have pos set after SetEntityState(CachedState.Invalid) is called on room template
                    transform.position = entityPosition;

                    // Syncs the entity's stored position with the transform just set.
                    entity.RefreshPos();

                    entity.ShowMovementEffect();
                }
            }

            // Also take out actual Room Floor so it isn't collided with.
            if (!bIsBaseplateAreaLeader)
            {
                // Restored to UsingTemplate in FinaliseChildEntitiesForMoving.
                parentFloorArea.RoomTemplate.SetCachedState(RoomTemplate.CachedState.Invalid);
            }
            else
            {
                // Marks the leader's entry with -1 values so loops that test the x marker skip it.
                groupLeaderSelectedInfo.OriginalWorldPosition = new Vector3();
                groupLeaderSelectedInfo.OriginalWorldPosition.x = -1;
                groupLeaderSelectedInfo.OriginalWorldPosition.y = -1;
                groupLeaderSelectedInfo.OriginalWorldPosition.z = -1;
                groupLeaderSelectedInfo.OriginalWorldRotation = -1;
            }
        }

        /// <summary>
        /// Reverses InitialiseChildEntitiesForMoving. When the leader's entry records a floor area,
        /// each selected entity is re-added at its current world position, the leader last, and
        /// positions are then reapplied. Children with the -1 marker, or that fail
        /// GetEntityPositionData, are skipped. The rest lose the movement effect, and their
        /// preplace data and gizmos are destroyed and set to null, so a later move can create them
        /// again.
        /// </summary>
        private void FinaliseChildEntitiesForMoving()
        {
            _numInvalidChildItems = 0;

            var groupLeaderSelectedInfo = GetSelectedEntityInfo(_groupLeader);
            var selectedEntities = GetSelectedEntities();

            var groupLeaderWorldPosition = _groupLeader.GameObjectTransform.position;
            var parentFloorArea = groupLeaderSelectedInfo.OriginalParentFloorArea;
            bool bIsBaseplateAreaLeader = (parentFloorArea == null);


            // Re-add children to Parent FloorArea
            if (!bIsBaseplateAreaLeader)
            {
                // Put children back into floor area's item container
                foreach (var child in selectedEntities)
                {
                    // Using the current world position keeps each item where it was dragged, not
                    // where it started.
                    parentFloorArea.AddChild(child, child.GameObjectTransform.position);
                    BELLENO.Core.Utils.ReflectionUtils.CallMethodOnAllInheritedClasses(child, "OnSetWorldPosition"); // Hack to fix Cursor's world position tracking
                }
                parentFloorArea.AddChild(_groupLeader, _groupLeader.GameObjectTransform.position); // Needs to be done after others, so group leader is final call

                foreach (var child in selectedEntities)
                {
                    child.SetPosition(child.GameObjectTransform.position);  // Hack to fix Cursor's world position tracking
                }
                _groupLeader.SetPosition(_groupLeader.GameObjectTransform.position);  // Hack to fix Cursor's world position tracking
            }

            // Setup child entities for placement
            foreach (var selectedInfo in _selectedEntities)
            {
                if (selectedInfo != groupLeaderSelectedInfo)
                {
                    var entity = selectedInfo.Entity;
                    if (selectedInfo.OriginalWorldPosition.x == -1)
                    {
                        continue;
                    }

                    UnityEngine.Transform transform;
                    Vector3 entityPosition;
                    float entityRotation;
                    if (!GetEntityPositionData(entity, out transform, out entityPosition, out entityRotation))
                        continue;

                    transform.position = entityPosition;

                    // Enemies need to have pos set after SetEntityState(CachedState.Invalid) is called on room template
                    transform.position = entityPosition;

                    entity.RefreshPos();

                    entity.HideMovementEffect();

                    entity.PreplaceValidationData.DestroyGizmos(true);
                    entity.PreplaceValidationData.Cleanup();
                    UnityEngine.Object.Destroy(entity.PreplaceValidationData);
                    entity.PreplaceValidationData = null;
                }
            }

            // Also re-place actual Room Floor
            if (!bIsBaseplateAreaLeader)
            {
                // Brings the floor back, making it collidable again after Initialise set it to
                // Invalid.
                parentFloorArea.RoomTemplate.SetCachedState(RoomTemplate.CachedState.UsingTemplate);
            }
        }

        /// <summary>
        /// Runs for every entry, leader included: LightBlue outline when its preplace Result is
        /// Valid, otherwise the red palette colour, with both highlight visuals showing the same
        /// state.
        /// </summary>
        private void ProcessSelectionVisuals()
        {
            foreach (var selectedEntityInfo in _selectedEntities)
            {
                var entity = selectedEntityInfo.Entity;
                bool bEntityPreplaceIsValid = entity.PreplaceValidationData.Result == ItemPreplaceValidationResult.Valid;
                var colour = (bEntityPreplaceIsValid ? Palette.ExtractColor("LightBlue") : Palette.ExtractColor("FfodBiomeRed"));

                selectedEntityInfo.HighlightVisual.SetSelected(bEntityPreplaceIsValid);
                selectedEntityInfo.HighlightVisual2.ShowValid(bEntityPreplaceIsValid);

                // Set colour of outline
                selectedEntityInfo.HighlightVisual2.bStartColor = false;
                selectedEntityInfo.HighlightVisual2.SetColor(colour);
            }
        }

        /// <summary>
        /// Moves the leader toward the point under the mouse and turns it by held rotate keys, both
        /// smoothed. It then places each child at the leader's position plus its offset and turns
        /// it by the leader's yaw change. With bSnapToFinalPosition the mouse and key input are
        /// skipped and smoothing time is zero.
        /// </summary>
        private void ProcessMoveSelection(bool bSnapToFinalPosition=false)
        {
            Debug.Assert(_groupLeader != null);

            // Game has an issue of setting the entities to the wrong position if you hold the left mouse button and switch between tabs (e.g. from the X and T key holding down simulataneously, but releasing the X key first)
            if(!_campusState.GetBlueprint().IsPlacingEntity())
            {
                // Once the blueprint is no longer placing, the move stops and the whole selection
                // is dropped rather than left stranded.
                _bGroupLeaderMoving = false;
                _bSelectionMoving = false;
                ClearAllSelectedEntities();
                return;
            }

            var leaderSelectedEntityInfo = GetSelectedEntityInfo(_groupLeader);
            var leaderTransform = _groupLeader.GameObjectTransform;

            var currentGroupLeaderPosition = leaderTransform.position;
            var currentGroupLeaderRotationY = leaderTransform.localEulerAngles.y;

            // Update
            {
                // Set Position
                {
                    // Defaults to the current position, so when the raycast misses, the leader
                    // eases toward where it already is and stays put.
                    var targetPosition = currentGroupLeaderPosition;

                    if (bSnapToFinalPosition == false)
                    {
                        Vector2 mousePosition = Input.mousePosition;
                        // Screen point at depth 1 in front of the camera; the ray runs from there
                        // along the camera-to-point direction.
                        Vector3 mousePosition3d = new Vector3(mousePosition.x, mousePosition.y, 1f);
                        Vector3 mouseWorldPosition = LevelEditorService.Get().LevelEditorCameraData.m_gameCamera.ScreenToWorldPoint(mousePosition3d);
                        Vector3 mouseWorldDirection = (mouseWorldPosition - LevelEditorService.Get().LevelEditorCameraData.m_gameCamera.transform.position).normalized;

                        float smoothTime = 0.1f;
                        float maxSpeed = 999999f;
                        float deltaTime = Time.deltaTime;

                        // Bit 0 is Unity's layer 0, combined with the blueprint's wall layer mask
                        // and the editor's generated gizmo layer mask.
                        int layerMask = 1 | (_campusState.GetBlueprint().PlotLayerMasks[(int)Plot.Layer.Wall]) | (LayerMask)LevelEditorService.Get().GizmoLayerMasks[(int)Plot.Layer.Generated];

                        var raycastHit = new RaycastHit();
                        // Only hits within 40 world units of the ray origin move the target.
                        if (Physics.Raycast(mouseWorldPosition, mouseWorldDirection, out raycastHit, 40f, layerMask))
                        {
                            targetPosition.Set(raycastHit.point.x, raycastHit.point.y, raycastHit.point.z);
                        }
                    }

                    // Smoothing time of 0.05 s; the velocity in _positionDampVelocity carries over
                    // between frames.
                    currentGroupLeaderPosition = Vector3.SmoothDamp(currentGroupLeaderPosition, targetPosition, ref _positionDampVelocity, bSnapToFinalPosition ? 0.0f : 0.05f);
                }

                // Set Rotation
                {
                    // Doors and windows whose entry records a floor area keep their current yaw.
                    bool bFixedRotation = leaderSelectedEntityInfo.OriginalParentFloorArea != null &&
                                          (_groupLeader.Definition.CategoryId == "CATEGORY_ROOM_DOOR" ||
                                           _groupLeader.Definition.CategoryId == "CATEGORY_ROOM_WINDOW");

                    if (!bFixedRotation)
                    {
                        var targetRotationY = currentGroupLeaderRotationY;

                        if (!bSnapToFinalPosition) // Snapped while placing
                        {
                            var groupLeaderTargetLocalEulerAngles = leaderTransform.localEulerAngles;

                            // Speed in degrees per second rises with how far the trigger has
                            // turned, and Lerp clamps its factor to 0–1: 0° gives 20, 180° gives
                            // 70 and 360° or more gives 120.
                            var rotationSpeed = Mathf.Lerp(20.0f, 120.0f, InputHandler.GetRotationDegreesSinceRightTriggerDown() / 360.0f);
                            // Left takes priority when both rotate keys are held.
                            if (_inputManager.GetKeyHeld(KeyAction.ROTATE_LEFT, false, false, false))
                            {
                                groupLeaderTargetLocalEulerAngles.y -= Time.deltaTime * rotationSpeed;
                            }
                            else if (_inputManager.GetKeyHeld(KeyAction.ROTATE_RIGHT, false, false, false))
                            {
                                groupLeaderTargetLocalEulerAngles.y += Time.deltaTime * rotationSpeed;
                            }

                            targetRotationY = groupLeaderTargetLocalEulerAngles.y;
                        }

                        // SmoothDampAngle handles wrap-around, so a turn from 350° to 10° goes
                        // through 0° rather than back across 180°.
                        currentGroupLeaderRotationY = Mathf.SmoothDampAngle(currentGroupLeaderRotationY, targetRotationY, ref _rotationDampVelocity, bSnapToFinalPosition ? 0.0f : 0.05f);
                    }
                }


                // Store updated positions
                leaderTransform.position = currentGroupLeaderPosition;
                // Only yaw is written; the leader's x and z angles are kept.
                leaderTransform.localEulerAngles = new Vector3(leaderTransform.localEulerAngles.x, currentGroupLeaderRotationY, leaderTransform.localEulerAngles.z);


                // Set Entity's world position and rotation appropiately
                foreach(var entityInfo in _selectedEntities)
                {
                    // The leader's entry is skipped here, as are entries with the -1 marker.
                    if (entityInfo == leaderSelectedEntityInfo)
                        continue;

                    var entity = entityInfo.Entity;
                    if (entityInfo.OriginalWorldPosition.x == -1)
                        continue;

                    var entityTransform = entity.GameObjectTransform;

                    // Update Position
                    entityTransform.position = currentGroupLeaderPosition + entityInfo.Offset;

                    // Update Rotation
                    var localEulerAngles = entityTransform.localEulerAngles;
                    // Children turn by the leader's change in yaw since the move began, so a
                    // leader turned from 90 to 120 degrees moves a child stored at 10 degrees to
                    // 40.
                    localEulerAngles.y = entityInfo.OriginalWorldRotation + (currentGroupLeaderRotationY - _groupLeaderStartRotationY);
                    entityTransform.localEulerAngles = localEulerAngles;

                    // Syncs each child's stored position after its transform has been moved.
                    entity.RefreshPos();
                }

                // Refreshed every frame with the leader's position, the selection count and the
                // money check.
                UpdateRoomItemInfoMenu();
            }
        }

        /// <summary>
        /// For every entry, leader included, re-tests the entity state and stores the Result from
        /// LevelEditorHelper, passing the recorded floor area and the other blueprint floor areas.
        /// When doors are allowed, or a lift module is going into a door mount, and the entity's
        /// parent root item is a door, every other populated door instance in the blueprint is
        /// marked Invalid_BlueprintDoorCap.
        /// </summary>
        private void ProcessItemValidations()
        {
            foreach (var entityInfo in _selectedEntities)
            {
                var entityPreplaceValidationData = entityInfo.Entity.PreplaceValidationData;
                var roomTemplate = entityInfo.Entity.GetRoomTemplate();

                entityPreplaceValidationData.TestEntityState(entityInfo.Entity);
                entityPreplaceValidationData.Result = LevelEditorHelper.GetItemPreplaceValidationResult(entityPreplaceValidationData.Result, entityInfo.Entity, entityInfo.Entity.WorldPosition, roomTemplate, entityInfo.OriginalParentFloorArea, _blueprintFoorAreas, true);

                // If Blueprint does NOT allow Blueprint Doors and this is not a WALL PIECES being placed in a DOOR MOUNT, Invalidate all of Blueprint Door's validation data
                bool bCurrentlyPlacingWallPieceIntoDoorMount = (roomTemplate.GetParent()?.GetRoomType() == RoomType.DOOR_MOUNT &&
                                         entityInfo.Entity.Definition.CategoryId == "UTILITIES_WALL_MODULAR_LIFT_MODULE");

                if (!_campusState.GetBlueprint().GetLevel().AreDoorsAllowed() && !bCurrentlyPlacingWallPieceIntoDoorMount)
                {
                    continue;
                }

                // From here only entities under a door root item go on to invalidate the other
                // doors.
                var rootEntity = roomTemplate.GetParentRootItem();
                Debug.Assert(rootEntity != null);
                if (rootEntity.Definition.CategoryId != "CATEGORY_ROOM_DOOR")
                {
                    continue;
                }

                var entityDoorRoomInstance = rootEntity.ParentRoom as DoorRoomInstance;
                Debug.Assert(entityDoorRoomInstance != null);
                // Definitions are looked up by the entity's category id with ".Populated"
                // appended.
                var blueprintDoorRoomInstances = _campusState.GetBlueprint().GetAllInstancesOfDefinition(entityInfo.Entity.Definition.CategoryId + ".Populated", true);
                foreach (var blueprintRoomInstanceInterface in blueprintDoorRoomInstances)
                {
                    var blueprintDoorRoomInstance = blueprintRoomInstanceInterface as DoorRoomInstance;
                    if (blueprintDoorRoomInstance == null
                        || blueprintDoorRoomInstance == entityDoorRoomInstance
                        || blueprintDoorRoomInstance.GetRoomType() != RoomType.DOOR)
                    {
                        continue;
                    }

                    var blueprintDoorRoomTemplate = blueprintDoorRoomInstance.GetRoomTemplate();
                    Debug.Assert(blueprintDoorRoomTemplate != null);

                    var blueprintDoorRootItem = blueprintDoorRoomTemplate.GetRootItem();
                    Debug.Assert(blueprintDoorRootItem != null);
                    Debug.Assert(blueprintDoorRootItem.PreplaceValidationData != null);

                    // Each other door is wrapped in StartPlace and EndPlace(false) while its
                    // result is forced to Invalid_BlueprintDoorCap.
                    blueprintDoorRootItem.StartPlace();
                    blueprintDoorRootItem.PreplaceValidationData.Result = ItemPreplaceValidationResult.Invalid_BlueprintDoorCap;
                    blueprintDoorRootItem.EndPlace(false);
                }
            }
        }

        /// <summary>
        /// Entries with the -1 marker are forced to Valid and skipped, and the first other
        /// non-Valid child returns false. An empty selection, or one holding only the leader,
        /// returns true.
        /// </summary>
        private bool AreAllSelectionChildItemsValid()
        {
            foreach(var entityInfo in _selectedEntities)
            {
                if (entityInfo.Entity == _groupLeader)
                    continue;

                var entity = entityInfo.Entity;
                var preplaceValidationData = entity.PreplaceValidationData;
                if (entityInfo.OriginalWorldPosition.x == -1)
                {
                    preplaceValidationData.Result = ItemPreplaceValidationResult.Valid;
                    continue;
                }
                
                if(preplaceValidationData.Result != ItemPreplaceValidationResult.Valid)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Switches both highlights to the unselected or invalid look without destroying them.
        /// </summary>
        private void HideSelectedEntityBounds()
        {
            foreach(var selectedEntityInfo in _selectedEntities)
            {
                selectedEntityInfo.HighlightVisual.SetSelected(false);
                selectedEntityInfo.HighlightVisual2.ShowValid(false);
            }
        }

        /// <summary>
        /// The out values are always filled from the transform first. It returns true only when the
        /// entity is both an edited and a root entity of the blueprint and its transform has no
        /// parent; one still parented under a floor area returns false.
        /// </summary>
        private bool GetEntityPositionData(GameItemInstance entity, out Transform transform, out Vector3 worldPosition, out float worldRotationY)
        {
            transform = entity.GameObjectTransform;
            worldPosition = transform.position;
            worldRotationY = transform.localEulerAngles.y;

            var editedEntities = _campusState.GetBlueprint().GetEditedEntities();
            var rootEntities = _campusState.GetBlueprint().GetRootEntities();
            if ( !editedEntities.Contains(entity) || !rootEntities.Contains(entity) || entity.GameObjectTransform.parent != null)
            {
                return false;
            }

            return true;
        }

        private Vector3 GetEntityPosition(GameItemInstance entity)
        {
            return entity.GameObjectTransform.position;
        }

        /// <summary>
        /// Replaces the list with every floor area in the blueprint, including any one Initialise
        /// had removed.
        /// </summary>
        private void UpdateBlueprintFloorAreas()
        {
            _blueprintFoorAreas.Clear();
            _blueprintFoorAreas = _campusState.GetBlueprint().GetAllInstancesOfRoomType<FloorAreaInstance>();
        }

        /// <summary>
        /// For each selected entity, fills the shared Events.Sell object and raises it. The
        /// container item is looked up differently for lift modules. Asset events follow for
        /// furniture and wall or ceiling modules, and an analytics sell event when destroyed.
        /// </summary>
        private void RaiseSelectedEntitySoldAndDestroyedEvents(bool bSold, bool bDestroyed)
        {
            foreach (var selectedEntityInfo in _selectedEntities)
            {
                var entity = selectedEntityInfo.Entity;
                var entityItem = entity.GetItem();

                // Sold event
                var sellEvent = Events.Sell;
                sellEvent.m_bDestroyed = bDestroyed;
                sellEvent.m_entityItem = entityItem;
                sellEvent.m_entityContainerItem = null;
                sellEvent.m_bSold = bSold;
                // For a lift module, the container comes from the first other GameItemInstance
                // under the parent root item, or failing that from a parent WallModuleInstance.
                if (entityItem.DefinitionId == "UTILITIES_WALL_MODULAR_LIFT_MODULE")
                {
                    var roomTemplate = entity.GetRoomTemplate();
                    Debug.Assert(roomTemplate != null);
                    var childEntities = roomTemplate.GetParentRootItem().GetChildrenEntities(true);
                    Debug.Assert(childEntities.Count > 0);
                    for (var i = 0; i < childEntities.Count; ++i)
                    {
                        var childEntity = childEntities[i] as GameItemInstance;
                        if (childEntity == null)
                        {
                            continue;
                        }

                        if (childEntity != entity)
                        {
                            sellEvent.m_entityContainerItem = childEntity.GetContainerItem();
                            break;
                        }
                    }

                    if (sellEvent.m_entityContainerItem == null)
                    {
                        var parentUnwallModule = roomTemplate.GetParent() as WallModuleInstance;
                        if (parentUnwallModule != null)
                        {
                            sellEvent.m_entityContainerItem = parentUnwallModule.GetContainerItem();
                        }
                    }
                }
                else
                {
                    sellEvent.m_entityContainerItem = entity.GetContainerItem();
                }
                sellEvent.Raise();

                // Player asset changed event
                if (entityItem.CategoryId == "FURNITURE")
                {
                    // Furniture releases its persistent asset id: the current id is read before
                    // being replaced with -1, so the old id can be queued for removal.
                    BELLENO.Core.Player.GetPlayer(0, out BELLENO.Core.Player player, out BELLENO.Platform.IUser user);
                    var containerItem = entityItem.GetComponent<BELLENO.World.Rooms.ContainerItem>();
                    if (containerItem != null)
                    {
                        var currentAssetPersistenceId = player.GetAssetDataId(containerItem.AssetId, true);
                        player.SetAssetPersistenceIdById(containerItem.AssetId, -1);
                        user.DLCService.StoreAssetsForRemoval(BELLENO.Core.Player.FileName, new List<int> { currentAssetPersistenceId });
                        new AssetUpdated(containerItem.AssetId, containerItem.RequiresPersistentId, entityItem.Id).Raise();
                        new AssetUnselected(entityItem.Id).Raise();
                    }
                }
                else if (entityItem.CategoryId == "UTILITIES_WALL_MODULAR_MODULE" || entityItem.CategoryId == "UTILITIES_CEILING_MODULAR_MODULE")
                {
                    // Wall and ceiling modules only announce the asset update; their persistence
                    // id is left as it is.
                    var containerItem = entityItem.GetComponent<BELLENO.World.Rooms.ContainerItem>();
                    if(containerItem != null)
                    {
                        new AssetUpdated(containerItem.AssetId, containerItem.RequiresPersistentId, entityItem.Id).Raise();
                    }
                }

                if (bDestroyed)
                {
                    // Analytic event: Item sell
                    bool bIsHead = (entityItem.DefinitionId == "UTILITIES_WALL_MODULAR_MODULE_HEAD");
                    if (entity.GetItem() != null && (!bIsHead || entityItem.IsEquipped) )
                    {
                        var eventProvider = BELLENO.Platform.Client.Instance.GetAnalyticsEventProvider();
                        var eventData = new GalmeVo.Unity.Core.Analytics.GameplayEvents.ItemSellEventData(LocalizationManager.GetTranslation(entityItem.DisplayName), entityItem.DefinitionId, entityItem.CategoryId);
                        eventProvider.PostEvent(eventData);
                    }
                }
            }
        }

        /// <summary>
        /// The menu is enabled only while _numInvalidChildItems is zero; the money check uses the
        /// leader's position and all blueprint instances of its definition.
        /// </summary>
        private void UpdateRoomItemInfoMenu()
        {
            _roomItemInfoMenu.Setup(_groupLeader.WorldPosition, _selectedEntities.Count, LevelEditorHelper.EditedItemHasValidMoneyCost(_groupLeader.WorldPosition, _groupLeader, _groupLeader.WorldPosition, _campusState.GetBlueprint().GetAllInstancesOfDefinition(_groupLeader.DefinitionId), false));
            _roomItemInfoMenu.SetEnabled(_numInvalidChildItems == 0 , true);
        }

        /// <summary>
        /// Disables the info menu.
        /// </summary>
        private void ProcessRoomItemInfoMenu()
        {
            _roomItemInfoMenu.SetEnabled(false, true);
        }

        public void DebugGUI()
        {
        }
    }
}
