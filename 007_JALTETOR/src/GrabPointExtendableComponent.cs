/*
 * Declares a Unity component that also implements IValidateData. Its public fields are set per
 * prefab or scene object. Its private fields hold per-instance state, including two nested classes
 * that keep data per side and per child item.
 */
using System;
using System.Collections.Generic;
using JALTETOR.BuildEvents.Build.GameItem;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR {
public class GrabPointExtendableComponent : MonoBehaviour, IValidateData {
	/// <summary>
	/// A const is fixed at compile time, so this 1000 is a float literal rather than a field that
	/// can be tuned at run time.
	/// </summary>
	private const float cMToMM = 1000f;
	/// <summary>
	/// Public consts are copied into every assembly that reads them, so changing this value needs
	/// those callers rebuilt as well.
	/// </summary>
	public const int cNumExtensionDirections = 2;
	public const int cNumGrabPoints = 2;
	public const int cTargetDistanceTolerance = 1;
	public const float cVisualDistanceMargin = 0.5f;
	/// <summary>
	/// Unity serializes public fields by name, so renaming any field in this block drops values
	/// already saved on prefabs and scenes unless the old name is kept through
	/// FormerlySerializedAs.
	/// </summary>
	public GrabPointConfig GrabPointConfig;
	/// <summary>
	/// Auto-properties are not serialized by Unity, so these three are never stored with the prefab
	/// and start as null on each new instance.
	/// </summary>
	public BuildPlotInformation StartBuildPlot { get; set; }
	public GrabPointExtendableGameItemVisual ExtendingObject { get; set; }
	public object ParentObject { get; set; }
	public int MaxItemsPerSide;
	public int InitialItemsPerSide;
	public int CostPerAdditionalSection;
	public bool MirrorEndSections;
	public float GrabPointVisibilityFadeRate;
	public float GrabPointVisibilityHoldTime;
	/// <summary>
	/// Unity serializes this as an editable list, and any prefab or scene that sets it keeps its
	/// own copy of the contents.
	/// </summary>
	public int[] DynamicItemDefinitions;
	public int DynamicItemDefinitionEnd;
	public GrabPointComponent GrabLocation1;
	public GrabPointComponent GrabLocation2;
	/// <summary>
	/// Unserialized private value fields start at their defaults, so every bool below reads false
	/// and every int reads 0 until code assigns them.
	/// </summary>
	private bool _bInitialised;
	private bool _bPickedUp;
	private bool _bSelected;
	private bool _bGameItemValidAfterLastChildItemChange;
	private bool _bGameItemValidatePending;
	private bool _bPrefabWidthDataCalculated;
	private GameItemInstance _gameItem;
	private GrabPoint[] _grabPoints;
	/// <summary>
	/// Creating the array only makes the slots, each of which starts as null, so every side's list
	/// has to be created separately before it is used.
	/// </summary>
	private List<GameItemInstance>[] _childItemsPerSide;
	private HelperData[] _helperData;
	private GrabPoint _grabPointDragging;
	private int _gameItemBoundsWidth;
	private int _endSectionBoundsWidth;
	private List<int> _dynamicItemBoundsWidths;
	/// <summary>
	/// The key type is long while the definition fields hold int, so an int value widens implicitly
	/// when it is used as a key.
	/// </summary>
	private Dictionary<long, int> _defnWidthsLookup;
	private int _dragStartExtensionValue;
	private float _selectedTimer;
	private float _grabPointCurrentVisiblityFactor;
	private float _grabPointTargetVisiblityFactor;
	/// <summary>
	/// The namespace is written out in full here because only BELLENO.Core.Logging and
	/// BELLENO.Core.Utils are imported.
	/// </summary>
	private BELLENO.Core.Grid.GridBounds _cachedGameItemMapTileBound;
	private List<GameItemInstance> _poolItems;
	private int _targetDistance;
	private int _currentTargetDistance;
	private int _finalTargetDistance;
	private Transform _transform;

	private int M2MM(float m) => default;
	private float MM2M(int mm) => default;
	public bool Initialised => default;
	private bool IsUsingEndSections => default;
	private int NumEndSectionsPerSide => default;
	private int DraggingSideIndex => default;

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel {
		get;
		set;
	}
	public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset) { }
	/// <summary>
	/// Unity calls Awake by name once when the component is loaded, before any Start, so nothing
	/// set by the placement or restore initialisers is available yet.
	/// </summary>
	private void Awake() { }
	public void CheckDeInitialise(GameItemInstance gameItem) { }
	/// <summary>
	/// OnDestroy is public, yet Unity still calls it by name when the object or the component is
	/// destroyed.
	/// </summary>
	public void OnDestroy() { }
	public void InitialiseOnPlacement(GameItemInstance gameItem) { }
	public void InitialiseOnCopied(GameItemInstance gameItem, GameItemInstance copiedFromItem) { }
	public void InitialiseOnRestoredFromSaveData(GameItemInstance gameItem) { }
	public void InitialiseFromSerializationData(GameItemInstance gameItem, int generalIntParam) { }
	/// <summary>
	/// An out parameter has to be assigned on every path before the method returns, which is why
	/// the body writes to it.
	/// </summary>
	public void GetSerializationData(out int generalIntParam) { generalIntParam = default; }
	public void OnUpdate() { }
	public List<int> GetReferencedItemDefinitions() => default;
	public void OnInputMethodChange() { }
	public int GetExtensionValue() => default;
	public void Validate(out bool bIsValid, out string reason) { bIsValid = default; reason = default; }
	public void ValidateExtension(out bool bIsValid, out string reason) { bIsValid = default; reason = default; }
	private void AddListeners() { }
	private void RemoveListeners() { }
	public float GetCurrentDraggingPointDistance() => default;
	public void OnDragStart(GrabPoint grabPoint) { }
	public void OnDragEnd() { }
	public void OnGrabPointExtendableDestroyed() { }
	public void OnAddedForPlacement() { }
	public void OnItemCopiedFromDrag(GameItemInstance copiedFromItem) { }
	public void RestoreChildFromSave(GameItemInstance childItem, int childIndex) { }
	public void OnParentAndChildrenRestoredFromSaveData() { }
	public void SetFromSerializationData(int generalIntParam) { }
	public int GetPartsCost() => default;
	public void OnDragging(float distanceInMetres) { }
	public void OnDragAccept() { }
	public void OnDragAcceptLastValid(float lastValidDistanceInMetres) { }
	private void OnOnDragAcceptGeneral() { }
	public void OnDragCancel(float startDistanceInMetres) { }
	public void OnGameitemMoved() { }
	private void InitialiseGeneral(GameItemInstance gameItem) { }
	private void DeInitialise() { }
	private void PostInitialise() { }
	private void CreateInitialItems() { }
	private void CreateEndSections() { }
	private void UpdateEndSectionPositions() { }
	private void UpdateEndSectionPosition(int sideIndex) { }
	private int GetDynamicPrefabIndexAtPositionIndex(int positionIndex) => default;
	private int GetRequiredItemDefinitionAtPositionIndex(int positionIndex) => default;
	/// <summary>
	/// The default value is inserted at each call site when it compiles, so a call such as
	/// GetSideChildItemCount(1) passes true.
	/// </summary>
	private int GetSideChildItemCount(int sideIndex, bool bDontCountEndItems = true) => default;
	private void UpdateChildItemPositions() { }
	private void UpdateChildItemPositions(int sideIndex) { }
	private bool GetItemBoundsWidth(GameItemInstance gameItem, out int gameItemBoundsWidth) { gameItemBoundsWidth = default; return default; }
	private void CheckUpdateDynamicItemPrefabWidthData() { }
	private void UpdateChildItemsPerSideFromChildItemPositions() { }
	private void UpdateEndSectionMirroring() { }
	private void MirroredItem(GameItemInstance item) { }
	private void UpdateItemSelection() { }
	private void RestartGrabPointVisibilitySelectedTimer() { }
	private void UpdateGrabPointsTargetVisibility() { }
	private void ProcessGrabPointVisibility() { }
	private void SetGrabPointsVisibilityScale(float VisibilityFactor) { }
	private void SetGameItemValidatePending(bool bProcessImmediately = false) { }
	private void ProcessGameItemValidatePending() { }
	private void SnapGrabPointPositionsToOuterEdges() { }
	private void SnapGrabPointPositionToOuterEdge(int sideIndex) { }
	private void UpdateGrabPointDistances(int sideIndex, int grabPointDistance, int grabPointVisualDistance, int userInputDistance) { }
	private bool IsChildItemEndSection(GameItemInstance childItem) => default;
	private GameItemInstance GetDraggingEndSection() => default;
	private void OnEndSectionDragStart() { }
	private void OnEndSectionDragEnd() { }
	private void AddEndSectionGameItemToFloorArea(GameItemInstance endItem, bool bAdd) { }
	private void OnItemPickup(Pickup e) { }
	private void OnItemPlace(Place e) { }
	private void OnItemCancel(Cancel e) { }
	/// <summary>
	/// Overloads are chosen by argument type. CheckUpdateHelperData(true) binds here, while
	/// CheckUpdateHelperData(0) binds to the int overload below with bForceUpdate set to false.
	/// </summary>
	private void CheckUpdateHelperData(bool bForceUpdate = false) { }
	private void CheckUpdateHelperData(int sideIndex, bool bForceUpdate = false) { }
	private HelperData GetOrCreateHelperData(int sideIndex) => default;
	private void DestroyHelperData(bool bForce = false) { }
	private void UpdateHelperData(int sideIndex) { }
	private void CheckCreatePool() { }
	private void DestroyPool() { }
	private GameItemInstance GetOrCreateNextItemFromPool(long gameItemDefinitionId) => default;
	private void ReturnRegisteredItemToPool(GameItemInstance gameItem) { }
	private void ReturnItemToPool(GameItemInstance gameItem) { }
	private void UpdateChildItemsForGrabPointDistance(int sideIndex, int targetDistance, bool bSnap) { }
	private void CreateChildItemsByCounts(int n1, int n2) { }
	private bool UpdateChildItemsForRequiredCount(int sideIndex, int numRequiredItems) => default;
	private GameItemInstance CreateChildItem(int sideIndex, int itemDefn, int distance) => default;
	private void UpdateGrabPointVisualDistance(float distanceInMetres) { }
	private void AddChildItem(GameItemInstance childItem, bool bAllowRegistration = true) { }
	private void UpdateChildItem(GameItemInstance childItem) { }
	private void UpdateChildItemGeneral(GameItemInstance childItem, bool bAddToParent, bool bAllowRegistration) { }
	private void RemoveChildItem(GameItemInstance childItem) { }
	private void SetupChildGameItem(GameItemInstance item) { }
	private void UpdateWorldForAmendedChildItems() { }
	private void UpdateGameItemVisualCollider() { }
	private void UpdateGameItemWorldBounds() { }
	private void RemoveGameItemFromWorld() { }
	private void AddGameItemToWorld() { }
	private void UpdateECCursorSelectableData() { }
	private bool IsGameItemAtPositionAndRotation(GameItemInstance gameItem, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation) => default;
	private void SetItemPositionAndRotation(GameItemInstance gameItem, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, bool bProcessRegistration = false) { }
	private void RegisterMainGameItem() { }
	private void DeRegisterMainGameItem() { }
	private void RegisterItem(GameItemInstance gameItem) { }
	private void DeregisterItem(GameItemInstance gameItem) { }
	private void SetItemVisualScaleAndVisiblility(GameItemInstance gameItem, float scaleX) { }
	public void DebugDraw() { }

	/// <summary>
	/// The class is nested and public, so code outside refers to it as
	/// GrabPointExtendableComponent.HelperData. It has no Serializable attribute, so Unity does not
	/// save its fields.
	/// </summary>
	public class HelperData {
		public bool _bIsDirty;
		public GrabPoint _grabPoint;
		public GameItemInstance _endSectiontGameItem;
		public List<ItemHelperData> _itemHelperData;
		public int _currentOuterEdgeDistance;
		public int _currentOuterEdgeDistanceWithoutEnd;
		public void Destroy() { }
	}

	/// <summary>
	/// Because this is a reference type, storing one instance in several lists shares that
	/// instance, and a change made through one list shows through all of them.
	/// </summary>
	public class ItemHelperData {
		public GameItemInstance _childItem;
		public int _childItemWidth;
		public int _accumulatedOuterEdgeDistance;
	}
}
}
