/*
 * Declares a CursorMode subclass whose query members return fixed results (false, null, 0,
 * Vector3.zero or FloorBrushMode.Add) and whose void members, including the CursorMode overrides,
 * perform no action. The members that compute something are few. IsItemTypePlaced walks a list of
 * names in order and reports the first one that the Definition.Name of an item in a grid list
 * matches. A try-pattern accessor reads _currentPlacementItemInstance. An overload of
 * SetPendingActionIfPossible forwards to the three-flag form. Static scratch collections, error
 * flags, delegates and cells are shared by every instance. Of the instance fields, only
 * _currentPlacementItemInstance and _roomBuildData are read, so no order of calls between members
 * changes any result.
 */
using System;
using System.Collections.Generic;
using TMPro;
using JALTETOR.BuildEvents;
using JALTETOR.BuildEvents.Build.FloorArea;
using JALTETOR.BuildEvents.Build.GameItem;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.BuildEvents.Cursor;
using JALTETOR.BuildEvents.Cursor.GrabPoints;
using JALTETOR.BuildEvents.CursorMode;
using JALTETOR.GameLevelEditor.LevelEditorEvents;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Grid;
using BELLENO.Core.Input;
using BELLENO.Core.Localisation;
using BELLENO.Core.Maths;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// Not declared partial, so this body holds the whole type, including the nested struct, class,
    /// enums and delegate that outside code reaches as CursorModeRoomBuild.X.
    /// </summary>
    public class CursorModeRoomBuild : CursorMode
    {
        /// <summary>
        /// Declared const, so the value is fixed at compile time and is the same for every
        /// instance; changing it means recompiling rather than setting it at run time.
        /// </summary>
        private const bool cIncludeDebugCode = false;
        
        /// <summary>
        /// Like the switch above, these are compile-time constants: three are false and
        /// cAllowOnCancelItemMoveInOutProcessing is true.
        /// </summary>
        private const bool cUseResultantFloorAreaValidations = false;
        private const bool cDisallowDoorsInRenovationDragAreas = false;
        private const bool cAllowOnCancelItemMoveInOutProcessing = true;
        private const bool cAutoSwitchRenovationBrushMode = false;

        /// <summary>
        /// No field from here down to the static block has an initialiser, so each starts at the
        /// CLR default: reference fields null, bools false, ints, longs and floats 0, and GridCoord
        /// and Vector3 structs zeroed.
        /// </summary>
        private BuildLogicConfig                _buildLogicConfig;
        private CampusState                     _campusState;
        private BuildLogic                      _buildLogic;
        private InputManager                    _inputManager;
        private HUDManager                      _hudManager;
        private ReachabilityManager             _reachabilityManager;
        private ItemValidationManager           _itemValidationManager;
        private ItemBoundsDisplayManager        _itemBoundsDisplayManager;
        private BuildMenuUI                     _buildMenuUI;
        private GameObject                      _dragSizeMeasurerUI;
        private FloorAreaBlueprintInstance      _dragAreaBP;
        private FloorAreaBlueprintInstance      _floorAreaBP;
        private FloorAreaBlueprintInstance      _currentTargetFloorAreaBP;
        private FloorAreaPlotInstance           _plotFloorArea;
        private FloorAreaPlotInstance           _currentRaycastHitAreaPlot;
        private RoomDefinition                  _roomDefinition;
        private FloorAreaDefinition             _buildingDefinition;
        private RoomInstance                    _originalRoomInstance;
        private FloorAreaInstance               _originalFloorArea;
        private FloorAreaInstance               _originalFloorAreaParent;
        private List<CachedRoomItemData>        _originalRoomItemsData;
        private RoomInstance                    _renovationMainRoomInstance;
        private FloorAreaInstance               _renovationMainFloorArea;
        private FloorAreaBlueprintInstance      _renovationMainRemoveTilesFloorAreaBP;
        private long                            _originalRoomVisualOverrideIDFloor;
        private long                            _originalRoomVisualOverrideIDWall;
        private int                             _previousDragAreaW;
        private int                             _previousDragAreaH;
        private int                             _numItemsInvalidForCompletion;
        private int                             _numPlacementItemsInvalidForCompletion;
        private int                             _numArrivalItemsInvalid;
        private int                             _numExternallItemsInvalid;
        private bool                            _allAreaDoorsInvalid;
        private EditMode                        _editMode;
        private BuildControlMode                _buildControlMode;
        private GameItemDefinition              _currentPlacementItemDefinition;
        private GameItemInstance                _currentPlacementItemInstance;
        private GameItemInstance                _pendingPlacementItemInstance;
        private GrabPoint                       _currentExtendableItemGrabPoint;
        private GameItemInstance                _editAndSelectItemModeItem;
        private GameItemDefinition              _editAndSelectItemModeItemDefinition;
        private bool                            _isDragging;
        private bool                            _isRaycastHitGround;
        private bool                            _isRaycastHitValidArea;
        private bool                            _autoFlowControlOn;
        private bool                            _autoFlowControlAllowed;
        private bool                            _roomBuildModeInited;
        private bool                            _originalRoomStateSaved;
        private bool                            _editsMade;
        private bool                            _bCompletingBuildRequested;
        private bool                            _bCompletingBuildRequestedWithItemOnCursor;
        private bool                            _bCompletingBuild;
        private bool                            _bCancellingBuild;
        private bool                            _bRoomMoving;
        private bool                            _bDoorHasBeenMoved;
        private bool                            _bCurrentItemReturnedToCursor;
        private bool                            _lastRoomPickupRelevant;
        private bool                            _bListenersAdded;
        private bool                            _isDragCursorPosValid;
        private bool                            _cursorOverSelectableItem;
        private bool                            _cursorOverSelectableFloorArea;
        private bool                            _showRoomItemsMenuPending;
        private bool                            _bShouldUpdateLandscapeAttributes;
        private bool                            _cursorOverRenovationMainArea;
        private bool                            _itemIsRenovationMainAreaLastDoor;
        private bool                            _buildControlModeBeingSet;
        private bool                            _bDragAreaValidPreDrag;
        private bool                            _editAndMoveModePending;
        private bool                            _editAndSelectItemModeSelectionPending;
        private bool                            _mouseInputDataInited;
        private bool                            _associatedAreasHaveRequiredItems;
        private bool                            _associatedFloorAreaCompositeItemsListPending;
        private bool                            _sellItemsUpdatePending;
        private bool                            _allItemsValidForCompletion;
        private bool                            _onRoomMoveItemsValidationPending;
        private float                           _onRoomMoveItemsValidationPendingRequestTime;
        private int                             _validateItemsOnNavObstacleRemovalPendingCount;
        private FloorAreaInstance               _validateItemsOnNavObstacleRemovalFloorArea;
        private int                             _preDragFloorAreaTileCount;
        private bool                            _initialRoomCostsDeducted;
        private int                             _buildBaseAndTileCostsApplied;
        private int                             _onDragStartResultantNumTiles;
        private bool                            _onDraggingCanAffordDragArea;
        private bool                            _copiedBuildingPendingPlacement;
        private int                             _copiedBuildingPendingPlacementValue;
        private bool                            _isDragBrushModeAdd;
        private bool                            _isRenovationMainAreaDragMode;
        private FloorBrushMode                  _currentDragBrushMode;
        /// <summary>
        /// Nullable struct: an unset value (HasValue false) is kept apart from a hit whose fields
        /// are all zero. Reading .Value while HasValue is false throws InvalidOperationException.
        /// </summary>
        private RaycastFloorAreaHit?            _currentRaycastHit;
        private RaycastFloorAreaHit?            _dragStartRaycastHit;
        private FloorAreaInstance               _dragStartAreaOwningPlot;
        private GridArray<bool>                 _dragStartFloorAreaTiles;
        private Vector3                         _dragStartWorldPosition;
        private GridCoord                       _dragStartRaycastHitPlotGridCoord;
        private GridCoord                       _currentRaycastHitPlotGridCoord;
        private GridCoord                       _lastRaycastHitPlotGridCoord;
        private GridCoord                       _dragStartFloorAreaAnchor;
        private GridCoord                       _renovationMainAreaPlotSpaceAnchorGrid;
        private FloorAreaBlueprintInstance      _renovationMainAreaResultantFloorAreaBP;
        private GridArray<bool>                 _renovationMainAreaResultantTiles;
        private GridCoord                       _renovationMainAreaResultantAnchorGrid;
        /// <summary>
        /// HashSet fields hold each item at most once: Add of an item already present returns false
        /// and leaves the set unchanged. Like the other collections in this block, they start null
        /// until assigned.
        /// </summary>
        private HashSet<GameItemInstance>       _associatedAreasInvalidItems;
        private List<PreDragRoomItemData>       _dragStartRoomItemData;
        private List<GameItemInstance>          _associatedFloorAreasCompositeItems;
        private HashSet<GameItemInstance>       _currentInvalidDisplayItems;
        private HashSet<GameItemInstance>       _placeItemStartInvalidDisplayItems;
        private HashSet<GameItemInstance>       _sellItems;
        private HashSet<GameItemInstance>       _relocatableLitterItems;
        private HashSet<GameItemInstance>       _previousSellItems;
        private HashSet<GameItemInstance>       _newlyPurchasedItems;
        private HashSet<GameItemInstance>       _unrevealedDigSiteItemsPendingDestroy;
        private HashSet<GameItemInstance>       _itemsSetForAreaEditMode;
        private HashSet<GameItemInstance>       _checkElevationItems;
        private HashSet<GameItemInstance>       _itemsSetInvalid;
        private List<InvalidItemData>           _invalidItemsData;
        private List<ReachabilityOffMeshLink>   _doorReachabilityOffMeshLinks;
        private bool                            _externalWallItemsDirty;
        private List<GameItemInstance>          _externalWallItems;
        private List<Vector3>                   _externalWallItemWallPositions;
        private List<RestorableItemChangeHistoryItem> _restorableItemChangeHistory;
        private List<ItemMovedIntoAreaData>     _areaItemsMovedIn;
        private List<ItemMovedOutOfAreaData>    _areaItemsMovedOut;
        private List<ItemMovedIntoAreaData>     _parentAreaItemsMoved;
        private List<ItemMovedIntoAreaData>     _renoMainAreaItemsMovedInternally;
        private List<GameItemInstance>          _workingRenovationAreaItems;
        private HashSet<GameItemInstance>       _editAreaStartItems;
        private float                           _areaItemsSoldValue;
        private ItemValidator_RenovationAreas   _dynamicItemValidator_RenovationAreas;
        private RoomBuildCursorInfoMenu         _roomBuildCursorInfoMenu;
        private string                          _dragCursorPosInvalidReason;
        private float                           _previousConstructionProgress;
        private EDialogState                    _currentDialogState;
        private EDialogState                    _pendingDialogState;
        private Action                          _actionOnCancelledExternal;
        private int                             _reachabilityCheckInstanceID;
        private int                             _reachabilityCheckInstanceIDLast;
        private HashSet<GameItemInstance>       _reachabilityInvalidItems;
        private FloorAreaInstance               _reachabilityCheckFloorAreaOverride;
        private FloorAreaInstance               _reachabilityCheckFloorArea;
        private bool                            _bReachabilityCheckPending;
        private bool                            _bUpdateInvalidReachabilityItems;
        private bool                            _bLastReachabilityCheckValidItemPlacement;
        private bool                            _bLastReachabilityCheckValidRoomBuild;
        private bool                            _bReachabilityCheckAreaMoved;
        private bool                            _bIsMouseDown;
        private bool                            _bIsMouseDownJust;
        private ManagedEntity                   _highlightEntityRequired;
        private ManagedEntity                   _highlightEntityCurrent;
        private Vector3                         _autoTestDragStartWorldPosition;
        private Vector3                         _autoTestDragEndWorldPosition;
        private CampusEventInstance[]           _campusEvents;
        private MarketingCampaign               _marketingCampaign;
        private ResearchProject                 _researchProject;

        /// <summary>
        /// Static, so each flag is one value shared by all instances and kept across instances for
        /// the life of the loaded type, starting false.
        /// </summary>
        private static          bool _bErrorReported_DraggingBPVisual;
        private static          bool _bErrorReported_BuildLogicConfig;
        private static          bool _bErrorReported_CurrentTargetFloorAreaBP1;
        private static          bool _bErrorReported_CurrentTargetFloorAreaBP2;
        /// <summary>
        /// Static scratch containers created once when the type initialises and shared by every
        /// instance. What one use leaves in them stays for the next use unless it is cleared first.
        /// </summary>
        private static          List<FloorAreaInstance>    _workingFloorAreasList    = new List<FloorAreaInstance>();
        private static          HashSet<FloorAreaInstance> _workingFloorAreasHashSet = new HashSet<FloorAreaInstance>();
        private static          List<GameItemInstance>     _workingItemsList         = new List<GameItemInstance>();
        private static          List<GameItemInstance>     _scratchItemsToDestroy = new List<GameItemInstance>();
        private static          List<GameItemInstance>     _scratchOriginalRoomItemsDestroyList = new List<GameItemInstance>();
        private                 bool                       _closeRoomMenuOnExit;
        private                 bool                       _bMaintainHubMenuUIStateOnActiveStatusChange;
        /// <summary>
        /// Unlike the collection fields above, these instance collections are created with each
        /// object, so they start empty rather than null.
        /// </summary>
        private                 HashSet<GameItemInstance> _cachedNonOwnedItemsInArea = new HashSet<GameItemInstance>();
        private                 HashSet<GameItemInstance> _cachedNonOwnedNearbyInvalidItems = new HashSet<GameItemInstance>();
        private                 HashSet<GameItemInstance> _cachedOwnedItemsNotInArea = new HashSet<GameItemInstance>();
        private                 HashSet<GameItemInstance> _cachedInvalidParentAndSiblingAreaWindows = new HashSet<GameItemInstance>();
        private                 List<GameItemInstance>    _cachedAddItems   = new List<GameItemInstance>();
        private                 List<GameItemInstance>    _cachedRemoveItems = new List<GameItemInstance>();

        /// <summary>
        /// Yields FloorBrushMode.Add on every read, whatever _currentDragBrushMode holds.
        /// </summary>
        public FloorBrushMode CurrentDragBrushMode
        {
            get { return FloorBrushMode.Add; }
        }

        /// <summary>
        /// Compares the property above with Add, and since that property yields Add, this evaluates
        /// to true on every read.
        /// </summary>
        private bool _isCurrentBrushModeAdd => CurrentDragBrushMode == FloorBrushMode.Add;

        #region Reference Properties
        
        /// <summary>
        /// Yields null on every read, so a caller must handle a null definition.
        /// </summary>
        public RoomDefinition RoomDefinition
        {
            get { return null; }
        }

        public FloorAreaDefinition BuildingDefinition
        {
            get { return null; }
        }

        #endregion

        #region IsInModeXYZ Properties

        /// <summary>
        /// Each mode query in this region returns false, so a caller that branches on them always
        /// takes its not-in-this-mode path.
        /// </summary>
        public bool IsInBuildingMode
        {
            get { return false; }
        }

        public bool IsInPlacingItemMode
        {
            get { return false; }
        }

        public bool IsInMovingRoomMode
        {
            get { return false; }
        }

        public bool IsInDragExtendItemMode
        {
            get { return false; }
        }
        
        public bool IsInRenovationEditMode
        {
            get { return false; }
        }

        public bool IsInEditModeNew
        {
            get { return false; }
        }

        public bool IsInEditModeEdit
        {
            get { return false; }
        }

        public bool IsInRenovationEditModeNew
        {
            get { return false; }
        }

        #endregion

        #region State Properties

        /// <summary>
        /// Auto-property with private get and set, so only this class can read or write it. It
        /// starts false.
        /// </summary>
        private bool HasJustCancelledPlacingItemMode { get; set; }

        public bool AnyEditsMade
        {
            get { return false; }
        }

        public bool ValidForMinSize
        {
            get { return false; }
        }
        
        public bool RoomMoveAllowed
        {
            get { return false; }
        }
        
        public bool AnyTilesExist
        {
            get { return false; }
        }

        #endregion

        public bool IsThinking
        {
            get { return false; }
        }

        public bool AnyExternalItemsInvalid
        {
            get { return false; }
        }

        public bool AnyArrivalPointsBlocked
        {
            get { return false; }
        }

        public bool AllAreaDoorsInvalid
        {
            get { return false; }
        }

        /// <summary>
        /// Auto-properties with private setters: any caller can read them, but only this class can
        /// assign them. Both start at 0.
        /// </summary>
        public int RoomCurrentMaxCapacity { get; private set; }
        public int RoomCurrentTotalValue { get; private set; }

        public GameItemInstance PendingPlacementItemInstance
        {
            get { return null; }
        }

        #region Cached State Properties

        public FloorAreaBlueprintInstance FloorAreaBP
        {
            get { return null; }
        }

        #endregion State Properties

        #region Renovation State Properties

        public RoomInstance OriginalRoomInstance
        {
            get { return null; }
        }

        public FloorAreaInstance RenovationMainFloorArea
        {
            get { return null; }
        }

        #endregion Renovation State Properties

        /// <summary>
        /// System.Boolean is the same type as bool. It starts false, and only this class can assign
        /// it.
        /// </summary>
        public Boolean PlacingTemplate { get; private set; }

        public bool IsDragging
        {
            get { return false; }
        }

        private bool _itemPlacementPerformed;

        #region Init Functions

        public static void ResetErrorData()
        {
        }

        public void InitAddBuilding(RoomDefinition definition)
        {
        }

        public void InitEditBuilding(ManagedEntity entityRoom)
        {
        }

        public void InitAddRenovation(ManagedEntity entityRoomMain)
        {
        }

        public void InitEditRenovation(ManagedEntity entityRoomRenovation)
        {
        }

        public void InitOnDoorItemSold(ManagedEntity room, EditMode editMode, GameItemInstance item)
        {
        }

        public void InitEditAndMoveBuilding(ManagedEntity entityRoom)
        {
        }

        public void InitCopyBuilding(FloorAreaInstance sourcefloorArea)
        {
        }
        
        public void InitCopyBuildingTemplate(RoomTemplate sourceTemplate, JALTETOR.Save.IDefinitionAssetDatabase<GameItemDefinition> itemsDefinitionsDatabase)
        {
        }

        public void InitEditAndSelectItem(RoomInstance room, EditMode editMode, GameItemInstance item)
        {
        }

        public void InitEditAndSelectItemByDefinition(RoomInstance room, GameItemDefinition itemDefinition, EditMode editMode)
        {
        }

        private void SetupManagers()
        {
        }

        #endregion

        #region CursorMode Interface

        public override void Destroy()
        {
        }

        public override void OnBecomeActive()
        {
        }

        public override void OnBecomeInactive()
        {
        }

        public override void CursorUpdate(CursorManager cursorManager, InputManager inputManager)
        {
        }

        public void SetDragFloorBrushMode(FloorBrushMode floorBrushMode)
        {
        }

        public bool IsFloorAreaCurrentlyBeingEdited(FloorAreaInstance floorArea)
        {
            return false;
        }

        public bool IsWorldPositionWithinRenovationMainAreaRemoveTiles(Vector3 worldPosition)
        {
            return false;
        }

        public bool IsRoomPickupCurrentlyRelevant()
        {
            return false;
        }

        public bool IsBuildCompletable(bool bAllowCompletableWithNoEditsMade = false)
        {
            return false;
        }

        public void CompleteBuild()
        {
        }

        public void PromptCancelBuild(Action actionOnCancelledExternal = null)
        {
        }
        
        public bool IsGameItemRequiredForCurrentRoom(GameItemDefinition gameItemDefn)
        {
            return false;
        }

        #region Dialogs

        private void SetCurrentDialogState(EDialogState dialogState)
        {
        }

        private void SetPendingDialogState(EDialogState pendingDialogState, bool bProcessImmediately = false)
        {
        }

        private bool ProcessDialogState()
        {
            return false;
        }

        private void SetDialogState(EDialogState dialogState)
        {
        }

        private bool OnDialogClosed(bool bAccepted)
        {
            return false;
        }

        private void OnCancelBuildDialogClosed(bool bAccepted)
        {
        }

        private void OnCompleteBuildDialogClosed(bool bAccepted)
        {
        }

        private void OnPreDialogsOpen()
        {
        }

        #endregion

        #endregion

        public void CancelBuild()
        {
        }

        #region HudBinder Binary Menu Commands

        public void ProcessRightClickToggleModes()
        {
        }

        #endregion

        public FloorAreaInstance GetFloorAreaForPrestige()
        {
            return null;
        }
        
        public void ValidateOnRoomMove(bool bValidateTiles = true, bool bValidateItems = true)
        {
        }

        /// <summary>
        /// Sets invalidText to null and returns false, so a caller gets a false status with no
        /// reason text to display.
        /// </summary>
        public bool GetDragModeAddValidStatus(out string invalidText)
        {
            invalidText = null;
            return false;
        }

        public Vector3 GetCurrentDragCursorWorldPosition()
        {
            return Vector3.zero;
        }

        public void GetCompositeItems(List<GameItemInstance> retItems)
        {
        }

        public void SetReturnBlockingPlacementItemToCursor(GameItemInstance item, bool bUsePlacementModeNew, FloorAreaInstance originalParentFloorArea, Vector3 originalWorldPosition, float originalWorldRotation)
        {
        }

        #region CursorMode General Init / Deinit

        private void OnBecomeActiveRoomBuildStart()
        {
        }

        public void KeepRoomMenuOpen()
        {
        }

        public void ClearKeepRoomMenuOpen()
        {
        }

        public void MaintainHubMenuUIStateOnActiveStatusChange(bool bMaintainHubMenuUIStateOnActiveStatusChange = true)
        {
        }

        private void OnBecomeInactiveRoomBuildEnd()
        {
        }

        private void SetDefinitions(RoomDefinition roomDefinition, FloorAreaDefinition floorAreaDefinition)
        {
        }

        #endregion
        
        #region CursorMode Init / Deinit - Edit Mode NEW

        private void InitGeneral()
        {
        }

        private void InitEditModeNewBuilding()
        {
        }

        private void InitEditModeEditBuilding()
        {
        }

        private void InitEditModeNewRenovation()
        {
        }

        private void InitEditModeEditRenovation()
        {
        }

        private void InitLandscapeAttributes()
        {
        }

        private void UpdateShouldUpdateLandscapeOnDrag()
        {
        }

        private void InitEditModeEditAreaGeneral()
        {
        }

        #endregion

        #region CursorMode Init / Deinit - Edit Mode COPY

        private void InitCopyBuildingInternal(FloorAreaInstance sourcefloorArea)
        {
        }

        private void InitCopyBuildingTemplateInternal(RoomTemplate sourceTemplate, JALTETOR.Save.IDefinitionAssetDatabase<GameItemDefinition> itemsDefinitionDatabase)
        {
        }

        private void PurchaseCopiedAreaBaseAndTiles()
        {
        }

        private void PurchaseAllCopiedAreaItems()
        {
        }

        #endregion

        private void RaisePostInitEvent()
        {
        }

        private void AddListeners()
        {
        }

        private void RemoveListeners()
        {
        }

        private void OnBecomeActiveSubMode()
        {
        }

        private void OnBecomeInactiveSubMode()
        {
        }

        #region Build Menu UI

        private void InitBuildMenuUI()
        {
        }

        private void ShowBuildMenuUI(bool bShow = true)
        {
        }

        public bool IsItemsMenuRequired()
        {
            return false;
        }

        private void ShowRoomItemsMenu(bool bShow)
        {
        }

        private void ShowRoomsMenu(bool bShow = true)
        {
        }

        private void RestoreShowItemsMenu()
        {
        }

        #endregion

        #region Build Control

        private void CancelCancelBuildInternal()
        {
        }

        #endregion

        #region Build Menu Cursor Info

        private void CheckOpenRoomBuildCursorInfoMenu()
        {
        }

        private void CloseRoomBuildCursorInfoMenu()
        {
        }

        #endregion

        #region Floor Area Helpers

        private FloorAreaBlueprintInstance CreateFloorAreaBlueprint(EBlueprintFloorAreaType blueprintFloorAreaType, string areaName,
            FloorAreaDefinition blueprintFloorAreaDefinition, GridCoord anchorWithinPlot, GridArray<bool> tiles, FloorAreaInstance targetParentFloorArea, bool bIsOverlayArea, bool bShouldRegister)
        {
            return null;
        }

        private FloorAreaBlueprintInstance CreatePlotSpaceFloorAreaInternal(EBlueprintFloorAreaType blueprintFloorAreaType, string areaName,
            FloorAreaDefinition blueprintFloorAreaDefinition, GridArray<bool> tiles, GridCoord anchorWithinPlot, FloorAreaInstance parentArea, bool bIsOverlayArea = false, bool bShouldRegister = false, 
            bool bHasBeenPurchased = false)
        {
            return null;
        }

        private void DestroyFloorArea(ref FloorAreaBlueprintInstance floorAreaBP)
        {
        }

        private void DestroyDragFloorArea()
        {
        }

        private bool DoFloorAreaTilesExist(FloorAreaInstance floorArea)
        {
            return false;
        }
        #endregion

        #region Build Control Internal

        private void CompleteBuildInternal()
        {
        }

        private void CancelBuildInternal()
        {
        }

        #endregion

        #region Event Handlers

        private void OnGameItemCreate(JALTETOR.BuildEvents.Build.GameItem.Create e)
        {
        }

        private void OnGameItemPickedUp(JALTETOR.BuildEvents.Build.GameItem.PickedUp e)
        {
        }

        private void OnItemPlaced(Place e)
        {
        }

        private bool IsItemInEditArea(GameItemInstance item)
        {
            return false;
        }

        private void OnItemPlacedProcessInOutMovement(Place e)
        {
        }

        private void OnItemPlacedProcessRenovationMainAreaItemMovement(Place e)
        {
        }

        private void OnItemRemoved(JALTETOR.BuildEvents.Build.GameItem.Removed e)
        {
        }

        private void OnItemPickup(GameItemInstance item)
        {
        }

        private void OnItemPurchased(Purchased e)
        {
        }

        private void OnItemSell(JALTETOR.BuildEvents.Build.GameItem.Sell e)
        {
        }

        private void OnItemSell(GameItemInstance item)
        {
        }

        private void OnItemDestroyed(JALTETOR.BuildEvents.Build.GameItem.Destroy e)
        {
        }

        private void RemoveItemFromAllCachedLists(GameItemInstance item)
        {
        }

        private void OnRoomCancel(JALTETOR.BuildEvents.Build.CancelBuild e)
        {
        }

        private void OnRoomPickedUp(JALTETOR.BuildEvents.Build.FloorArea.PickedUp e)
        {
        }

        private void OnRoomMoved(Moved e)
        {
        }

        private void OnRoomMoveCancelled(MoveCancelled e)
        {
        }

        private void OnItemPlacementPerformed(ItemPlacementPerformed e)
        {
        }

        private void OnItemPlacementCancelled(ItemPlacementCancelled e)
        {
        }

        private void OnItemPlacementPositionUpdated(ItemPlacementPositionUpdated e)
        {
        }

        private void OnItemPlacementReachabilityCheckComplete(ItemPlacementReachabilityCheckComplete e)
        {
        }

        private void OnItemChangedRefreshItemsMenu(GameItemInstance item)
        {
        }

        private void OnRoomBuildPostInit(RoomBuildPostInit e)
        {
        }

        private void OnPlotLayerVisibilityOrInputChanged(PlotLayerVisibilityOrInputChanged e)
        {
        }

        private void OnLevelUnload(LevelUnload e)
        {
        }

        private void OnNavMeshRebuildComplete()
        {
        }

        #endregion

        #region CursorMode Functionality

        #region Mode Setting

        public void SetBuildControlMode(BuildControlMode buildControlMode)
        {
        }

        private void SetBuildControlModeForce(BuildControlMode buildControlMode)
        {
        }

        private void SetBuildControlModeInternal(BuildControlMode buildControlMode, bool bForce = false)
        {
        }

        #endregion

        #region Control Mode - Building

        private void OnEnterControlModeBuilding()
        {
        }

        private void OnExitControlModeBuilding()
        {
        }

        private void OnUpdateControlModeBuilding()
        {
        }

        #endregion

        #region Control Mode - Placing Item

        private void OnEnterControlModePlacingItem()
        {
        }

        private void OnExitControlModePlacingItem()
        {
        }

        private void OnUpdateControlModePlacingItem()
        {
        }

        private void StartCursorModePlaceItem(GameItemInstance gameItemInstance)
        {
        }

        private void StartCursorModePlaceItem(GameItemDefinition gameItemDefinition)
        {
        }

        private void OnStartCursorModePlaceItem(GameItemInstance existingItem = null, FloorAreaInstance existingItemFloorArea = null)
        {
        }

        private void AddPlaceItemDynamicValidators(GameItemInstance item)
        {
        }

        private void RemovePlaceItemDynamicValidators(GameItemInstance item)
        {
        }

        #endregion

        #region Control Mode - Drag Extend Item

        private void OnEnterControlModeDragExtendItem()
        {
        }

        private void OnExitControlModeDragExtendItem()
        {
        }

        private void OnUpdateControlModeDragExtendItem()
        {
        }

        private void SetCurrentExtendableItemGrabPoint(GrabPoint grabPoint)
        {
        }

        private void StartCursorModeDragExtendItem()
        {
        }

        private void OnStartCursorModeDragExtendItem()
        {
        }

        private void OnItemGrabPointGrab(Grab e)
        {
        }

        private void OnItemGrabPointRelease(Release e)
        {
        }

        #endregion

        #region Control Mode - Moving Room

        private void OnEnterControlModeMovingRoom()
        {
        }

        private void OnExitControlModeMovingRoom()
        {
        }

        private void OnUpdateControlModeMovingRoom()
        {
        }

        private void StartCursorModeMoveRoom()
        {
        }

        #endregion

        #region Control Mode - Auto Test Drag

        private void OnEnterControlModeAutoTestDrag()
        {
        }

        private void OnExitControlModeAutoTestDrag()
        {
        }

        private void OnUpdateControlModeAutoTestDrag()
        {
        }

        private void ExitControlModeAutoTestDrag()
        {
        }
        
        #endregion
        
        #region Control Functionality

        #region Inputs

        private void ResetMouseInputData()
        {
        }

        private void ProcessMouseInputs()
        {
        }

        private void ProcessDebugInputs()
        {
        }

        #endregion

        #region Raycast

        private void ProcessCursorRaycast()
        {
        }

        private void ProcessCursorRaycastAutoTestDrag(Vector3 worldPosition)
        {
        }

        private void ResetCurrentRayCastData()
        {
        }

        private void UpdateCurrentRayCastData(bool bRaycastHitGround, RaycastFloorAreaHit hit)
        {
        }

        private void UpdateCursorOverRenovationMainArea()
        {
        }

        #endregion

        #region Item Selection

        private void ProcessItemSelection()
        {
        }

        #endregion

        #region Room Move Selection

        private void ProcessRoomMoveSelection()
        {
        }

        private void ProcessPendingEditAndMoveModeSelection()
        {
        }

        private void ProcessPendingEditAndSelectItemModeSelection()
        {
        }

        #endregion

        #region Drag Area

        private void SetDragCursorPosValid(bool bIsValid, string invalidReason = null)
        {
        }

        private void SetDragCursorPosValidAndCheckOpenInfoMenu(bool bIsValid, string invalidReason = null)
        {
        }

        private void InitDrag()
        {
        }

        private void DeInitDrag()
        {
        }

        private void DragBuildingComplete()
        {
        }

        #endregion

        private void ProcessDrag()
        {
        }

        private void OnDragStart()
        {
        }

        private void OnDragging()
        {
        }

        private void OnDragEnd()
        {
        }

        #region Drag Area Subfunctions

        /// <summary>
        /// C# requires both out parameters to be assigned before return. Callers receive a null
        /// tiles grid and a zeroed GridCoord anchor, so they must null-check tiles before indexing
        /// it.
        /// </summary>
        private void FillTilesForDragArea(out GridArray<bool> tiles, out GridCoord anchorGridWithinPlot)
        {
            tiles = null;
            anchorGridWithinPlot = default(GridCoord);
        }

        private void ResetFloorAreaToPreDrag()
        {
        }

        private bool ShouldApplyDragAreaToFloorArea()
        {
            return false;
        }

        private void ApplyDragAreaToFloorArea()
        {
        }

        private void GetAssociatedFloorAreas(HashSet<FloorAreaInstance> retFloorAreas, FloorAreaInstance floorArea = null)
        {
        }

        private void RefreshTileDataForAssociatedFloorAreas(FloorAreaInstance floorAreaBP)
        {
        }

        private void SetAssociatedNavMeshSourcesDirty(FloorAreaInstance floorAreaBP)
        {
        }

        private void GetAssociatedFloorAreaCompositeItemsList(List<GameItemInstance> retItems, FloorAreaInstance floorAreaBP)
        {
        }

        private bool DoesItemBelongToAssociatedAreas(GameItemInstance item)
        {
            return false;
        }

        private void UpdateResultantRenovationMainArea()
        {
        }

        private void InitialiseFloorAreaLandscapeAll(FloorAreaInstance floorArea)
        {
        }

        private void FinaliseFloorAreaLandscapeAll(FloorAreaInstance floorArea)
        {
        }

        private void SetFloorAreaLandscapeTerrainAttributes(FloorAreaInstance floorArea, bool bSetAttributes, bool bRebuild = true)
        {
        }

        private void CheckRestoreRemovedTileLandscapeAttributes(HashSet<GridCoord> oldWorldSpaceTileCoords, HashSet<GridCoord> newWorldSpaceTileCoords, bool isDigSite)
        {
        }

        private void ResetFloorAreaValidationData(FloorAreaBlueprintInstance floorAreaBP)
        {
        }

        #region Validation

        private void ValidateFloorAreas()
        {
        }

        private void UpdateTileValidityVisuals()
        {
        }

        private List<GameItemInstance> GetAssociatedFloorAreasValidationItems (bool bAddPlacementItem = true)
        {
            return null;
        }

        private void GetAssociatedFloorAreasValidationItems(List<GameItemInstance> retItems, bool bAddPlacementItem = true)
        {
        }

        private List<GameItemInstance> GetAssociatedFloorAreaCompositeItemsList(bool bForceUpdate = false)
        {
            return null;
        }

        private bool AreAllItemsValidOrSellable()
        {
            return false;
        }

        private void ResetReachabilityCheckPending()
        {
        }

        private void SetReachabilityCheckPending(FloorAreaInstance floorArea, bool bAreaMoved = false, bool bUpdateInvalidReachabilityItems = true)
        {
        }

        private void SetReachabilityCheckPendingGeneral()
        {
        }

        public int GetAssociatedAreasDoorCount()
        {
            return 0;
        }
        public bool ShouldCheckFloorAreaReachability(FloorAreaInstance floorArea)
        {
            return false;
        }

        private bool ShouldCheckRoomItemReachability()
        {
            return false;
        }

        private void RemoveReachabilityCheck(ref int checkInstanceID)
        {
        }

        private void CheckStartReachabilityChecks()
        {
        }

        private HashSet<GameItemInstance> GetReachabilityCheckExcludeItems()
        {
            return null;
        }

        private void OnReachabilityCheckStart(int checkInstanceID)
        {
        }

        private void OnReachabilityCheckComplete(int checkInstanceID, bool bSuccess)
        {
        }

        private void CreateDoorItemReachabilityOffMeshLinks(FloorAreaInstance floorArea)
        {
        }

        private void DestroyDoorItemReachabilityOffMeshLinks()
        {
        }

        private void ProcessValidateItems_OnPostInit()
        {
        }

        private void ProcessValidateItems_OnDragging()
        {
        }

        private void ProcessValidateItems_OnDragEnd()
        {
        }

        private void ProcessValidateItems_OnItemPlacementMoved()
        {
        }

        private void ProcessValidateItems_OnItemDestroyed(GameItemInstance item)
        {
        }

        private void SetValidateItemsOnNavObstacleRemovalPending(FloorAreaInstance floorArea)
        {
        }

        private void ProcessValidateItemsOnNavObstacleRemovalPending()
        {
        }

        private void ProcessValidateItems_OnItemGrabPointRelease(FloorAreaInstance floorArea)
        {
        }

        private void ProcessValidateItems_OnItemPlacementReachabilityCheckComplete(bool bSuceeded)
        {
        }

        private void ProcessValidateItems_OnItemPlacementCancelled()
        {
        }

        private void ProcessValidateItems_OnRoomMoved()
        {
        }

        #endregion

        private void SetOnRoomMoveItemsValidationPending()
        {
        }

        private void ProcessOnRoomMoveItemsValidationPending()
        {
        }

        private void ProcessOnRoomMoveItemsValidation()
        {
        }

        private void ProcessValidateItems_OnRoomPositionUpdated()
        {
        }

        private void ProcessValidateItems_OnItemPickedUp()
        {
        }

        private void ProcessValidateItems_OnItemPlacement(GameItemInstance item)
        {
        }

        #region Validate Items

        private void ProcessValidateItems_ValidateGeneral(FloorAreaInstance floorArea, bool bAreaMoved = false)
        {
        }

        private void ProcessValidateItems_PostValidationGeneral()
        {
        }

        private bool DoesItemAffectNavigationForRoomItemValidation(GameItemInstance item)
        {
            return false;
        }

        private void ResetInvalidItemsList()
        {
        }

        private void UpdateInvalidItemsListsImmediate(List<GameItemInstance> items)
        {
        }

        private void AddUniqueInvalidItem(GameItemInstance item, String reason, bool bIndirectlyInvalid)
        {
        }

        private int GetNumNotifiableSellItems(HashSet<GameItemInstance> sellItems)
        {
            return 0;
        }

        private void CheckUpdateSellItems (bool bForce = false)
        {
        }

        private void UpdateSellItems ()
        {
        }

        private bool IsOnlyInstanceOfRequiredItemOfType(GameItemInstance item)
        {
            return false;
        }

        private void UpdateItemValidityFromInvalidLists(List<GameItemInstance> items, bool bCheckItemInteractions = true)
        {
        }

        private InvalidItemData FindInvalidItemData(GameItemInstance item)
        {
            return null;
        }

        private void AddItemsSetInvalid(List<GameItemInstance> items)
        {
        }

        private void AddParentAreaItems(List<GameItemInstance> items)
        {
        }

        private void RemovePreCursorModeInvalidItems(List<GameItemInstance> items)
        {
        }

        private void UpdateAllItemsValidForCompletion(List<GameItemInstance> items)
        {
        }

        private void UpdateInvalidItemsVisuals(List<GameItemInstance> items)
        {
        }

        private void ValidateItemsRenovationMainArea()
        {
        }

        private HashSet<GameItemInstance> GetRenovationMainAreaItemsOutsideResultantArea()
        {
            return null;
        }

        private HashSet<GameItemInstance> GetRenovationMainAreaItemsOnPendingDestructionWalls()
        {
            return null;
        }
        private void ValidateRequiredItems()
        {
        }

        private void ValidateFloorAndDragAreaTiles()
        {
        }

        private void ValidateFloorAreaTiles()
        {
        }

        private void ValidateFloorAreaTilesRenovationAreas()
        {
        }

        /// <summary>
        /// Both out flags are assigned false on return, so a caller reading them sees no adjacency
        /// of either kind.
        /// </summary>
        private void ValidateFloorAreaTilesRenovationAreas(out bool bRenovationBlueprintAreaAdjacent, out bool bRenovationsUnderConstructionAdjacent)
        {
            bRenovationBlueprintAreaAdjacent = false;
            bRenovationsUnderConstructionAdjacent = false;
        }

        private void ValidateFloorAreaTilesBlueprintArea()
        {
        }

        private void ValidateDragAreaTilesBlueprintArea()
        {
        }

        private void ValidateFloorAreaTilesRenovationBlueprintArea(GridArray<bool> mainAreaTiles, GridCoord mainAreaAnchorGrid, bool bRenovationBlueprintAreaAdjacent)
        {
        }

        private void ValidateDragAreaTilesRenovationBlueprintArea(bool bRenovationBlueprintAreaAdjacent)
        {
        }

        private void ValidateFloorAreaTilesRenovationRemoveArea(GridArray<bool> mainAreaTiles, GridCoord mainAreaAnchorGrid, bool bRenovationBlueprintAreaAdjacent)
        {
        }

        private void ValidateDragAreaTilesRenovationRemoveArea(bool bRenovationBlueprintAreaAdjacent)
        {
        }

        private void AddToCheckElevationItems(GameItemInstance item)
        {
        }

        private void RemoveFromCheckElevationItems(GameItemInstance item)
        {
        }

        private void ClearCheckElevationItems()
        {
        }

        private void UpdateItemElevations(bool bCheckBlueprintAreas = true)
        {
        }

        private void RemoveItemFromSellableList(GameItemInstance item)
        {
        }

        private void ResetAllSellItems()
        {
        }

        private HashSet<GameItemInstance> ExtractRelocatableLitterItems (HashSet<GameItemInstance> items)
        {
            return null;
        }

        private bool IsItemNotifiableSellable(GameItemInstance item)
        {
            return false;
        }

        private void SellAllSellItems()
        {
        }

        private void MoveAllRelocatableLitterItems()
        {
        }

        private void SellAllNewlyPurchasedItems()
        {
        }

        private void SellNewlyPurchasedItemsInFloorArea(FloorAreaInstance floorAreaBP)
        {
        }

        private void DeductSoldValueOfRestoredItems()
        {
        }

        private void DestroyAreaItemsMovedOut()
        {
        }

        private void MoveAreaItemsMovedIn()
        {
        }

        private void MoveParentAreaItemsMoved()
        {
        }

        private void MoveAreaItemsMovedGeneral(List<ItemMovedIntoAreaData> areaItemsMoved)
        {
        }

        private void RepositionRenovationMainAreaItemsMoved()
        {
        }

        #region External Walls

        private HashSet<GameItemInstance> GetInvalidExternalWallItems ()
        {
            return null;
        }

        private void CheckUpdateExternalWallItemData(bool bForce = false)
        {
        }

        private List<Vector3> GetFloorAreaValidWallWorldPositions ()
        {
            return null;
        }

        private List<Vector3> GetFloorAreaValidWallWorldPositions(FloorAreaInstance floorArea)
        {
            return null;
        }

        #endregion

        #endregion

        private void ValidateOnRoomMoveFloorAreas()
        {
        }

        private void CheckSetOverlayBlueprintFloorAreaModes(FloorAreaBlueprintInstance _floorAreaBP)
        {
        }

        private void OutputValidationLogging(string contextStr)
        {
        }

        #endregion

        #endregion

        #region Cursor Func

        private void ClearEntityHighlight()
        {
        }

        private void SetRequiredEntityHighlight(ManagedEntity managedEntity)
        {
        }

        private void ProcessEntityHighlight()
        {
        }

        private void ProcessHighlightCursor()
        {
        }

        private void ProcessRoomPickupRelevancyChanged()
        {
        }

        private void ProcessCursorIcon()
        {
        }

        private void HideCursorModel()
        {
        }

        private void HideCursorIcon()
        {
        }

        #region WorldSpace Size UI

        private void CreateDragSizeMeasurerUI()
        {
        }

        private void DestroyDragSizeMeasurerUI()
        {
        }

        #endregion

        #endregion

        #endregion

        #region Placement Item Helpers

        private GameItemDefinition GetNextRequiredItemDefinition(bool bAllowSetDefaultItem = false)
        {
            return null;
        }

        private bool SetPlacingItemModeWithNextRequiredItem(bool bAllowSetDefaultItem = false)
        {
            return false;
        }

        private void SetCurrentPlacementItemDefinition(GameItemDefinition gameItemDefinition)
        {
        }

        private void SetCurrentPlacementItemInstance(GameItemInstance gameItemInstance)
        {
        }

        /// <summary>
        /// Try-pattern over the placement field. The out value is set even when it is null, and the
        /// returned bool is just that null test. For example, with the field null, retItem is null
        /// and the result is false, so a caller can branch on the result and use retItem without a
        /// second read.
        /// </summary>
        private bool TryGetCurrentCursorModePlacementItem(out GameItemInstance retItem)
        {
            retItem = _currentPlacementItemInstance;
            return (retItem != null);
        }

        private GameItemInstance GetCurrentCursorModePlacementItem()
        {
            return null;
        }

        private bool IsPlacementItemStatusValidForCompletion()
        {
            return false;
        }

        public bool AreAllRequiredItemsPlaced()
        {
            return false;
        }

        #endregion

        #region Original Room State Functionality
        
        public bool DoesItemBelongToOriginalFloorArea (GameItemInstance item)
        {
            return false;
        }
        
        private void SaveAndHideOriginalRoomState ()
        {
        }

        private void RestoreOriginalRoomState()
        {
        }

        private void DestroyOriginalRoomState()
        {
        }

        private bool ShouldDestroyOriginalRoomItem(GameItemInstance item)
        {
            return false;
        }

        private void SaveCampusEvents()
        {
        }

        private void RestoreCampusEvents (RoomInstance roomInstance)
        {
        }

        private void SaveMarketingCampaigns()
        {
        }

        private void RestoreMarketingCampaigns (RoomInstance roomInstance)
        {
        }

        private void SaveResearchProject()
        {
        }

        private void RestoreResearchProject (RoomInstance roomInstance)
        {
        }

        #endregion

        #region Area Edit Item Restoration

        private void SetItemForAreaEditMode(GameItemInstance item)
        {
        }

        private void RemoveItemSetForAreaEditMode(GameItemInstance item)
        {
        }

        private void RestoreItemsSetForAreaEditMode()
        {
        }

        #endregion

        #region Blueprint Item Logic

        private void UpdateAssociatedAreaItemsBlueprintMaterials (FloorAreaInstance floorArea, bool bBlueprintMaterialsRequired)
        {
        }

        private void UpdateItemsBlueprintMaterials (List<GameItemInstance> items, bool bBlueprintMaterialsRequired)
        {
        }

        private void UpdateItemBlueprintMaterialsOnPlacement(GameItemInstance item)
        {
        }

        #endregion

        #region Under Construction Funcs

        private void SetFloorAreaUnderConstructionStatus(FloorAreaInstance floorArea, float requiredConstructionProgress = -1.0f)
        {
        }

        private void OnEnterRenovationMode()
        {
        }

        private void OnExitRenovationMode()
        {
        }

        private bool HaveAreaTilesChanged(FloorAreaInstance floorAreaOld, FloorAreaInstance floorAreaNew)
        {
            return false;
        }

        #endregion

        #region Unrevealed Dig Site Logic

        private void UpdateUnrevealedDigSiteItemsPendingDestroy()
        {
        }

        private void CheckDestroyDigSiteDiscoverables()
        {
        }

        private void DestroyUnrevealedDigSiteItemsPendingDestroy()
        {
        }

        private bool WillCompletionRemoveDigSiteDiscoverables()
        {
            return false;
        }

        private void CheckDigSiteDiscoverablesRegen(FloorAreaInstance floorArea)
        {
        }

        #endregion

        #region Room Capacity Funcs
        
        private void UpdateRoomCurrentMaxCapacity()
        {
        }

        private List<GameItemInstance> GetRenovationAssociatedAreasDoorItems()
        {
            return null;
        }

        private int GetAssociatedAreasDoorItemCount(FloorAreaInstance floorArea)
        {
            return 0;
        }

        #endregion

        #region Restorable Item Change History

        private void CheckAddRestorableItemHistory(bool bItemDeleted, GameItemInstance item)
        {
        }

        private void CheckRestoreRestorableItemHistory()
        {
        }

        #endregion
        
        #region Prestige Stuffs

        private void UpdateRoomCurrentTotalValue()
        {
        }
        
        private void OnDragStartCacheResultantNumTiles()
        {
        }

        private void OnDragEndProcessModifyBalance()
        {
        }

        private void ResetOnDraggingCanAffordDragArea()
        {
        }

        private void UpdateOnDraggingCanAffordDragArea()
        {
        }

        private int CalculateRoomTotalValue()
        {
            return 0;
        }

        private int CalculateResultantNumTiles()
        {
            return 0;
        }

        private void RefundBaseAndTileCostOfBuild()
        {
        }

        #endregion

        #region SellItem On Cursor Check

        private void CheckSellItemOnCursor()
        {
        }

        #endregion

        #region Landscape Helpers

        private void SetLandscapeRebuildAllMode(bool bSet)
        {
        }

        #endregion Landscape Helpers

        #region Visual Overrides

        private void ApplyGlobalVisualOverrides(RoomDefinition definition)
        {
        }
        
        private void StoreOriginalVisualOverrides(RoomInstance room)
        {
        }

        /// <summary>
        /// System.Runtime.InteropServices.In is marshalling metadata. Unlike the C# in modifier, it
        /// does not make the parameter read-only, so a ref argument passed here can still be
        /// assigned by the method.
        /// </summary>
        private void StoreOriginalVisualOverrides([System.Runtime.InteropServices.In] ref RoomSaveData roomSaveData)
        {
        }

        private FloorAreaDefinition GetFloorAreaBlueprintMainDefinition()
        {
            return null;
        }
        #endregion

        public override void DebugDraw()
        {
        }

        public override void DebugRender()
        {
        }
        
        #region Auto Test Drag

        /// <summary>
        /// Mutable value type: assigning it or returning it from a property copies it. Setting a
        /// field on the copy leaves the original unchanged, so edits must go through a variable or
        /// field that holds it.
        /// </summary>
        public struct AutoTestDragSetupData
        {
            /// <summary>
            /// Only the X and Z components are stored for the drag start and end points. The camera
            /// focus below keeps X, Y and Z.
            /// </summary>
            public float DragWorldPosStartX;
            public float DragWorldPosStartZ;
            public float DragWorldPosEndX;
            public float DragWorldPosEndZ;

            /// <summary>
            /// Six camera values sit beside the four drag values. In a
            /// default(AutoTestDragSetupData) all ten floats are 0.
            /// </summary>
            public float CameraFocusX;
            public float CameraFocusY;
            public float CameraFocusZ;
            public float CameraZoom;
            public float CameraRot;
            public float CameraPitch;
            
            public void SetDefaults()
            {
            }
            
            public override String ToString()
            {
                return null;
            }
            
            public void FromString(String inStr)
            {
            }
        }
        
        #endregion
        
        /// <summary>
        /// Members are unnumbered, so Add is 0, Subtract 1 and NotAllowed 2. Add is therefore also
        /// default(FloorBrushMode), the value a zeroed brush-mode field holds.
        /// </summary>
        public enum FloorBrushMode
        {
            Add,
            Subtract,
            NotAllowed,
        }
        
        /// <summary>
        /// Unnumbered, so NewBuilding is 0 through EditRenovation at 3. A fresh _editMode field
        /// therefore holds NewBuilding until assigned.
        /// </summary>
        public enum EditMode
        {
            NewBuilding,
            EditBuilding,

            NewRenovation,
            EditRenovation
        }

        /// <summary>
        /// None is pinned to 0 and the rest count up from it: Building 1, PlacingItem 2, MovingRoom
        /// 3, DragExtendItem 4, AutoTestDrag 5. default(BuildControlMode) and a fresh
        /// _buildControlMode are therefore None.
        /// </summary>
        public enum BuildControlMode
        {
            None = 0,
            Building,
            PlacingItem,
            MovingRoom,
            DragExtendItem,
            AutoTestDrag,
        }

        /// <summary>
        /// Static, so one value serves every instance. It starts false.
        /// </summary>
        public static bool ActiveBuildRoomValidation;
        public bool DeleteMode;
        public int FirstInvalidInfo;
        public bool InStartRepeatCell;
        /// <summary>
        /// Static delegates start null, and invoking a null delegate throws NullReferenceException,
        /// so a raiser must null-check first. Handlers added with += accumulate, and all instances
        /// share them.
        /// </summary>
        public static Action<BuildEvents.Build.CancelBuild> OnBuildCancelled;
        public static Action<BuildEvents.Build.CompleteBuild> OnBuildCompleted;
        /// <summary>
        /// Static Vector3Int values shared by every instance. Both start at (0, 0, 0).
        /// </summary>
        public static Vector3Int RepeatCell;
        public static Vector3Int RepeatCellStart;
        /// <summary>
        /// default for bool is false, so both requests return false on every call.
        /// </summary>
        public static bool RequestSetupCancel() => default;
        public static bool RequestSetupComplete() => default;
        /// <summary>
        /// Returns false for any combination of the three flags.
        /// </summary>
        public static bool SetPendingActionIfPossible(bool arg0, bool arg1, bool arg2) => default;
        /// <summary>
        /// Drops origin and forwards the three flags unchanged, so its result always equals the
        /// three-argument form's. For example, (true, false, true, anyOrigin) gives the same result
        /// as (true, false, true).
        /// </summary>
        public static bool SetPendingActionIfPossible(bool arg0, bool arg1, bool arg2, BuildOrigin origin) => SetPendingActionIfPossible(arg0, arg1, arg2);

        /// <summary>
        /// Tells whether a slot of required items is filled by the given items, and gives the
        /// icon item that filled it.
        /// </summary>
        public delegate bool RequiredItemsSlotCheck(int requiredItemsSlotIndex, List<GameItemInstance> items, out GameItemDefinition iconItemDefinition);

        /// <summary>
        /// Whether an item of one of the names stands on the grid; gives the first such item's
        /// name, or null. The tile name logged is the last name looked for.
        /// </summary>
        public static bool IsItemTypePlaced(RequiredItemsSlotCheck slotCheck, List<GameItemInstance> gridItems, int floor, out string placedItemName, List<string> itemNames, ref string loggedTileName)
        {
            // Assigned first so that the out parameter is set on every path, including an empty
            // itemNames list, where the loop never runs and the method returns false.
            placedItemName = null;
            // Names are tried in list order and the first match ends the search. For example, with
            // names ["A", "B"] and only a B item on the grid, A misses, then B hits, and
            // placedItemName is "B". A null itemNames throws NullReferenceException here.
            foreach (string itemName in itemNames)
            {
                // Written before the search, so on a hit it holds the matching name, on a full
                // miss the last name tried, and with an empty list the caller's original value.
                loggedTileName = itemName;
                // List.Find returns the first element that satisfies the predicate, or null. The
                // && short-circuit skips items with a null Definition instead of throwing, and
                // string == compares ordinally and case-sensitively. A null gridItems, or a null
                // element in it, throws NullReferenceException. Each name rescans the whole list,
                // so the cost grows with names times items.
                GameItemInstance placed = gridItems.Find(item => item.Definition != null && item.Definition.Name == itemName);
                if (placed != null)
                {
                    // Reports the list entry that matched, not the item's own Definition.Name. By
                    // the == test the two hold the same text.
                    placedItemName = itemName;
                    return true;
                }
            }
            // Reached only when no name matched any item. placedItemName is still null from the
            // start of the method.
            return false;
        }
        /// <summary>
        /// Public instance field, so any holder of the mode can set it. It starts false.
        /// </summary>
        public bool Valid;
        /// <summary>
        /// The cursor object shown while building; null while none is shown.
        /// </summary>
        public GameObject Cursor;
        /// <summary>
        /// The tooltip keys of the room being built, shown by RoomBuildCursorInfoMenu.
        /// </summary>
        public class RoomBuildData
        {
            /// <summary>
            /// Plain public fields with no initialisers. The string and array fields start null,
            /// and the int count starts 0, until a creator fills them.
            /// </summary>
            public string ToolTipValid;
            public string ToolTipInvalid;
            /// <summary>
            /// Arrays, so a null check comes before reading Length or indexing, since they start
            /// null.
            /// </summary>
            public string[] ToolTipInvalidPlace;
            public string[] ToolTipInvalidDelete;
            public string ToolTipNotEnoughCells;
            public string ToolTipMandatory;
            public int nValidCellCountForMandatoryObject;
        }
        /// <summary>
        /// Starts null, and GetRoomBuildData returns whatever this holds.
        /// </summary>
        private RoomBuildData _roomBuildData;
        /// <summary>
        /// RoomBuildData is a class, so this hands out the stored reference, not a copy. Changes a
        /// caller makes through it alter the object this mode holds.
        /// </summary>
        public RoomBuildData GetRoomBuildData() => _roomBuildData;
    }
}
