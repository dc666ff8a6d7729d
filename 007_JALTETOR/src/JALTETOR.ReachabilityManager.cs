/*
 * Declares a game system that organises navigation reachability checks as separate check records.
 * The manager holds cached configuration limits, frame and lifetime call counters, shared item and
 * floor-area sets, and three lists of CheckInstance records. Each CheckInstance carries its own
 * CheckType, CheckState, per-check flags, counters, item and exit sets, and a list of
 * CanReachCheckItem entries. Each CanReachCheckItem pairs an item with the ExitItem set it is
 * tested against. Outside code refers to a check by the integer ID that the Start methods set
 * through an out parameter, and can subscribe to two Action fields that take that ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using CalviZa;
using JALTETOR.BuildEvents.Build.FloorArea;
using JALTETOR.BuildEvents.Build.GameItem;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.BuildEvents.Cursor;
using JALTETOR.CampusEvents;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Navigation;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// One manager owns every check record. Several public members come as two overloads, one
	/// taking an int instance ID and one taking the CheckInstance reference, so callers that hold
	/// the record can skip the ID lookup.
	/// </summary>
	public class ReachabilityManager : IGameSystemUpdate, IGameSystem, IGameSystemDebug
	{
		/// <summary>
		/// The colours are static and not readonly, so one assignment changes them for every
		/// manager and for all code that reads them.
		/// </summary>
		public static Color cClrCanReachSuccess;

		public static Color cClrCanReachFailOffNav;

		public static Color cClrCanReachFailPartial;

		public static Color cClrCanReachFail;

		public static Color cClrCanReachSucceedItemHub;

		public static Color cClrCanReachFailItemHub;

		/// <summary>
		/// Private const flags are fixed when the class is compiled. Flipping one means rebuilding,
		/// and no runtime setting can switch it.
		/// </summary>
		private const bool cLogDetailedCanReachFailInfo = true;

		private const bool cLogDetailedCanReachSucceedInfo = false;

		private const bool cPerformCheckItemDevValidation = false;

		private const bool cShowArrivalItemDebugNavStatus = true;

		private const bool cPerformInterArrivalItemChecks = true;

		private const bool cPerformItemNearbyHubPointChecks = true;

		private const bool cUseItemPlacementNavObstacles = true;

		private const bool cAllowNavObstacleTestMode = true;

		private const bool cAlwaysGenerateSecondaryNavArea = true;

		private const bool cLineDepthTest = false;

		/// <summary>
		/// Pairs with the static ShouldUseStopWatchTimer property and with the Stopwatch held in
		/// _stopWatch.
		/// </summary>
		private const bool cUseStopWatchTimer = false;

		private const bool cCalculatePathNumCorners = false;

		/// <summary>
		/// Sits with the inactive-instance helpers further down: AddToInactiveInstances,
		/// RemoveOldInactiveInstances and RemoveAllInactiveInstances.
		/// </summary>
		private const int cNumInactiveToRetain = 0;

		private const int cNumDebugDisplayInstances = 5;

		/// <summary>
		/// Public consts are copied into the assemblies that use them when those are compiled, so
		/// changing these values needs dependent code rebuilt too. The raised-door value, 0.75, is
		/// about 2.3 times the standard 0.32.
		/// </summary>
		public const float cCanReachMaxDistance = 0.32f;

		public const float cCanReachMaxDistanceRaisedDoor = 0.75f;

		/// <summary>
		/// Same compile-time copying rule as the other public float consts. The Plot prefix matches
		/// the PlotArrivalItems value of CheckItemExitsType.
		/// </summary>
		public const float cPlotArrivalItemMaxDistanceOffNavMesh = 1f;

		public const float cItemHubPointNavMeshSearchDistance = 3f;

		/// <summary>
		/// Shares the Us suffix with the long timing fields on CheckInstance, such as
		/// LowestCanReachCallTimeUs.
		/// </summary>
		private const int cMinimumLowestCanReachCallTimeUs = 10;

		/// <summary>
		/// Sole NavMesh reference on the manager. The static helpers take a NavMesh parameter
		/// instead, so they can run without a manager instance.
		/// </summary>
		private NavMesh _navMesh;

		/// <summary>
		/// Two caps with the same shape, one per instance and one per frame. CheckInstance carries
		/// its own MaxNumCanReachCallsPerInstance and MaxNumCanReachCallsPerFrame, and
		/// CanItemInteractionPointsReachAnExit takes both limits as separate arguments.
		/// </summary>
		private int _configMaxNumCanReachCallsPerInstance;

		private int _configMaxNumCanReachCallsPerFrame;

		private int _configMaxNumInvalidDisplayItems;

		/// <summary>
		/// Three distances kept as a set: one inside a wall and two outside, split between building
		/// and room. Each has a public read-only property of matching name.
		/// </summary>
		private float _configNavLinkInsideWallDistance;

		private float _configNavLinkOutsideWallDistanceBuilding;

		private float _configNavLinkOutsideWallDistanceRoom;

		/// <summary>
		/// Related to _lastCheckedNavNumPolys and _lastCheckedNavNumPolysTime below, which record a
		/// polygon count together with a time.
		/// </summary>
		private int _configThresholdNumNavMeshPolys;

		/// <summary>
		/// A plain int counter. Check IDs travel as int through every public API, including the out
		/// parameters of the Start methods.
		/// </summary>
		private int _nextInstanceID;

		/// <summary>
		/// Manager-wide counters. Their CheckInstance counterparts, NumCanReachCalls and
		/// NumCanReachCallsThisFrame, record the same kind of count per check.
		/// </summary>
		private int _canReachCallsCountLast;

		private int _canReachCallsThisFrameCount;

		private int _canReachCallsTotalCount;

		private int _itemsCheckedThisFrameCount;

		private int _navMeshRebuildCount;

		private int _lastCheckedNavNumPolys;

		private float _lastCheckedNavNumPolysTime;

		/// <summary>
		/// Public mutable field, so outside code can replace the whole set as well as change its
		/// contents. Its element type is ExitItem, not GameItemInstance.
		/// </summary>
		public HashSet<ReachabilityManager.ExitItem> EmptyArrivalItems;

		/// <summary>
		/// Elements are InterArrivalItem pairs. Each pair links two ExitItem references rather than
		/// two game items.
		/// </summary>
		private HashSet<ReachabilityManager.InterArrivalItem> _sortedLevelArrivalItems;

		/// <summary>
		/// Both dictionaries map int keys to int counts. They sit beside the methods that check
		/// item interactions.
		/// </summary>
		private Dictionary<int, int> _itemInteractionValidityCounts;

		private Dictionary<int, int> _itemInteractionValidityGroupCounts;

		/// <summary>
		/// Check records live in three lists, and the private helpers move them between these
		/// lists. Lists give O(n) removal and lookup, so a long inactive list makes every search by
		/// ID slower.
		/// </summary>
		private List<ReachabilityManager.CheckInstance> _activeInstances;

		private List<ReachabilityManager.CheckInstance> _inactiveInstances;

		private List<ReachabilityManager.CheckInstance> _stagingInstances;

		/// <summary>
		/// Two manager-level sets with the same element types as the allFloorAreas and allItems
		/// parameters of both GatherSecondaryAreaNavSourcesData overloads.
		/// </summary>
		private HashSet<FloorAreaInstance> _navMeshAllFloorAreas;

		private HashSet<GameItemInstance> _navMeshAllItems;

		private Stopwatch _stopWatch;

		/// <summary>
		/// Pending flags that are set during one call and acted on later.
		/// SetRebuildNavMeshOnCompletionPending is the public way in, by name.
		/// </summary>
		private bool _bRebuildNavMeshOnCompletionPending;

		private bool _entityHoldStartNavRebuildPending;

		/// <summary>
		/// Float offset for debug lines. It sits beside the const flags that control debug line
		/// depth and the number of debug display instances.
		/// </summary>
		private float _lineDrawOffset;

		/// <summary>
		/// Named to bracket check creation, with OnCreateCheckInstanceStart and
		/// OnCreateCheckInstanceEnd as its private counterparts.
		/// </summary>
		private bool _bWithinCreateCheckInstance;

		/// <summary>
		/// Holds a blueprint floor area. UpdateCurrentBlueprintFloorArea is the method of matching
		/// name.
		/// </summary>
		private FloorAreaBlueprintInstance _currentBlueprintFloorArea;

		/// <summary>
		/// Both are public Action fields, not events. Assigning one with = replaces every earlier
		/// subscriber, and invoking one while it is null throws NullReferenceException, so callers
		/// add with += and invokers must null-check.
		/// </summary>
		public Action<int> OnReachabilityCheckStart;

		/// <summary>
		/// Takes the check instance ID and a bool. CheckInstance has a Succeeded field of the same
		/// bool type.
		/// </summary>
		public Action<int, bool> OnReachabilityCheckComplete;

		/// <summary>
		/// Static properties, so they answer for the whole process rather than for one manager.
		/// </summary>
		public static bool ShouldPerformInterArrivalItemChecks
		{
			get
			{
				return default(bool);
			}
		}

		public static bool ShouldPerformItemNearbyHubPointChecks
		{
			get
			{
				return default(bool);
			}
		}

		public static bool ShouldUseItemPlacementNavObstacles
		{
			get
			{
				return default(bool);
			}
		}

		public static bool ShouldUseStopWatchTimer
		{
			get
			{
				return default(bool);
			}
		}

		public static bool ShouldAllowAnalyseNumCorners
		{
			get
			{
				return default(bool);
			}
		}

		public static bool ShouldAlwaysGenerateSecondaryNavMesh
		{
			get
			{
				return default(bool);
			}
		}

		/// <summary>
		/// Read-only public properties over the three cached wall-distance fields.
		/// </summary>
		public float ConfigNavLinkInsideWallDistance
		{
			get
			{
				return default(float);
			}
		}

		public float ConfigNavLinkOutsideWallDistanceBuilding
		{
			get
			{
				return default(float);
			}
		}

		public float ConfigNavLinkOutsideWallDistanceRoom
		{
			get
			{
				return default(float);
			}
		}

		/// <summary>
		/// Private float time source used within the manager, kept beside the stored request times
		/// on CheckInstance.
		/// </summary>
		private float NowTime
		{
			get
			{
				return default(float);
			}
		}

		public bool IsEnabled
		{
			get
			{
				return default(bool);
			}
		}

		public bool IsOutdoorItemCheckAllowed
		{
			get
			{
				return default(bool);
			}
		}

		/// <summary>
		/// Static float offset that goes with the secondary nav area. The Get/UnGet nav position
		/// helpers also take a bUsingSecondaryNavArea flag.
		/// </summary>
		public static float SecondaryNavAreaOffset
		{
			get
			{
				return default(float);
			}
		}

		/// <summary>
		/// With only the required arguments, the nav-rebuild trigger is off and both item sets are
		/// null. StartCheckAreaGeneral defaults its rebuild trigger to true, so the two entry
		/// points behave differently unless the caller sets the flag.
		/// </summary>
		public void StartCheckItemPlacementBlockingOtherItems(out int retInstanceID, GameItemInstance item, bool bTriggerNavMeshRebuild = false, HashSet<GameItemInstance> additionalNavAffectingItems = null, HashSet<GameItemInstance> excludedItems = null)
		{
			retInstanceID = 0;
		}

		public void StartCheckItemImmediate(out int retInstanceID, GameItemInstance item)
		{
			retInstanceID = 0;
		}

		/// <summary>
		/// Returns a bool directly and takes no out ID, so there is no instance ID to query, remove
		/// or post-complete afterwards. Inter-arrival checks are on by default.
		/// </summary>
		public bool CheckItemImmediateNoCallback(GameItemInstance item, bool bCheckInterArrivalItems = true)
		{
			return default(bool);
		}

		/// <summary>
		/// The locator set is optional. When given, it is a caller-owned collection the method can
		/// write into.
		/// </summary>
		public bool CheckItemInteractionsImmediateNoCallback(GameItemInstance item, HashSet<InteractionLocator> invalidInteractionLocators = null)
		{
			return default(bool);
		}

		/// <summary>
		/// Shared internal form: returns a bool, also sets an out ID, and takes both the
		/// inter-arrival flag and a callback-permission flag. The flag matches
		/// CheckInstance.AllowInvokeCallbacks.
		/// </summary>
		private bool StartCheckItemImmediateInternal(out int retInstanceID, GameItemInstance item, bool bCheckInterArrivalItems, bool bAllowInvokeCallbacks)
		{
			retInstanceID = 0;
			return default(bool);
		}

		public void StartCheckAreaItems(out int retInstanceID, FloorAreaInstance floorArea)
		{
			retInstanceID = 0;
		}

		/// <summary>
		/// Called as StartCheckAreaGeneral(out id, area), the defaults give no excluded items,
		/// secondary nav area on, rebuild trigger on, immediate processing on and ProcessAllItems
		/// off. The last flag matches CheckInstance.ProcessAllItems.
		/// </summary>
		public void StartCheckAreaGeneral(out int retInstanceID, FloorAreaInstance floorArea, HashSet<GameItemInstance> excludedItems = null, bool bUseSecondaryNavArea = true, bool bTriggerNavMeshRebuild = true, bool bProcessImmediately = true, bool bProcessAllItems = false)
		{
			retInstanceID = 0;
		}

		/// <summary>
		/// Unlike the other Start methods, it hands its ID back as the return value instead of
		/// through an out parameter.
		/// </summary>
		public int StartCheckEditorLevel(FloorAreaInstance singleFloorArea, bool bProcessAllItems)
		{
			return default(int);
		}

		public bool PerformStaticItemCheckDebug(GameItemInstance item, HashSet<InteractionLocator> invalidInteractionLocators)
		{
			return default(bool);
		}

		/// <summary>
		/// Two overloads, by ID and by record. CheckInstance.InstancePostCompletionPending is the
		/// matching per-record flag.
		/// </summary>
		public void CheckInstancePostCompletion(int checkInstanceID)
		{
		}

		public void CheckInstancePostCompletion(ReachabilityManager.CheckInstance ci)
		{
		}

		public void RemoveCheck(int checkInstanceID)
		{
		}

		public void RemoveCheck(ReachabilityManager.CheckInstance ci)
		{
		}

		/// <summary>
		/// Defaults to leaving inactive records in place. Pass true to clear those as well,
		/// mirroring the private RemoveAllCheckInstances.
		/// </summary>
		public void RemoveAllChecks(bool bRemoveInactive = false)
		{
		}

		public void SetRebuildNavMeshOnCompletionPending()
		{
		}

		/// <summary>
		/// User data is one world position per check. The getter follows the Try pattern with a
		/// bool result and an out Vector3, matching the UserDataSet and UserDataWorldPosition
		/// fields on CheckInstance.
		/// </summary>
		public void SetCheckInstanceUserData(int checkInstanceID, Vector3 worldPosition)
		{
		}

		public bool GetCheckInstanceUserData(int checkInstanceID, out Vector3 worldPosition)
		{
			worldPosition = default(Vector3);
			return default(bool);
		}

		public FloorAreaInstance GetCheckFloorArea(int checkInstanceID)
		{
			return default(FloorAreaInstance);
		}

		public List<ReachabilityManager.DebugCheckResult> GetCheckDebugCheckResults(int checkInstanceID)
		{
			return default(List<ReachabilityManager.DebugCheckResult>);
		}

		/// <summary>
		/// Results go into caller-supplied sets rather than a return value, so the caller decides
		/// how to allocate and reuse them. bIncludeSuccessfulChecks is shared with
		/// UpdateCheckInstanceInvalidInteractionLocators.
		/// </summary>
		public void GetCheckResultInvalidItems(int checkInstanceID, HashSet<GameItemInstance> allItems, HashSet<GameItemInstance> invalidItems, HashSet<InteractionLocator> invalidInteractionLocators = null, bool bIncludeSuccessfulChecks = false)
		{
		}

		public void Destroy()
		{
		}

		public bool AreChecksInProgress()
		{
			return default(bool);
		}

		/// <summary>
		/// Optional floorArea narrows the question. A separate method answers for AreaGeneral
		/// checks on one area.
		/// </summary>
		public bool AreChecksInProgress(ReachabilityManager.CheckType checkType, FloorAreaInstance floorArea = null)
		{
			return default(bool);
		}

		public bool AreChecksInProgressAreaGeneral(FloorAreaInstance floorArea)
		{
			return default(bool);
		}

		public bool HasChecksAwaitingNavMeshRebuild()
		{
			return default(bool);
		}

		/// <summary>
		/// Three variants share the source-list and level parameters: a combined one, one for the
		/// main copy and one for check instances.
		/// </summary>
		public void AddToNavSources(INavMeshSourceList sources, Level level)
		{
		}

		public void AddToNavSourcesMainCopy(INavMeshSourceList sources, Level level)
		{
		}

		public void AddToNavSourcesCheckInstances(INavMeshSourceList sources, Level level)
		{
		}

		public void OnUpdate()
		{
		}

		private void OnUpdateCheckInstance(ReachabilityManager.CheckInstance ci)
		{
		}

		/// <summary>
		/// Both outs are structs and arrive as copies. They are set whatever the item.
		/// </summary>
		public static void GetNavLinkPositionsForItem(GameItemInstance item, out Vector3 position1, out Vector3 position2)
		{
			position1 = default(Vector3);
			position2 = default(Vector3);
		}

		/// <summary>
		/// Three outs of related meaning: a door-to-edge offset plus inside and outside wall
		/// distances, which line up with the cached wall-distance configuration.
		/// </summary>
		public static void GetNavLinkDistancesForItem(GameItemInstance item, out float doorToAreaEdgePositionOffset, out float insideWallDistance, out float outsideWallDistance)
		{
			doorToAreaEdgePositionOffset = (insideWallDistance = (outsideWallDistance = 0f));
		}

		private void CacheConfigValues(ReachabilityManagerConfig config, BuildLogicConfig buildLogicConfig)
		{
		}

		private void AddListeners()
		{
		}

		private void RemoveListeners()
		{
		}

		private int GetNextCheckInstanceID()
		{
			return default(int);
		}

		private bool IsItemAndFloorAreaValid(GameItemInstance item)
		{
			return default(bool);
		}

		private bool IsFloorAreaValid(FloorAreaInstance floorArea)
		{
			return default(bool);
		}

		/// <summary>
		/// bUseSecondaryNavArea defaults to true, the same default StartCheckAreaGeneral uses, and
		/// matches the UsingSecondaryNavArea field on CheckInstance.
		/// </summary>
		private ReachabilityManager.CheckInstance CreateCheckInstance(ReachabilityManager.CheckType checkType, bool bUseSecondaryNavArea = true)
		{
			return null;
		}

		private void AddToInactiveInstances(ReachabilityManager.CheckInstance ci)
		{
		}

		private void RemoveOldInactiveInstances()
		{
		}

		private void RemoveInactiveInstance(ReachabilityManager.CheckInstance ci)
		{
		}

		private void RemoveAllInactiveInstances()
		{
		}

		private bool RemoveCheckInstance(ReachabilityManager.CheckInstance ci)
		{
			return default(bool);
		}

		private void RemoveAllCheckInstances(bool bRemoveInactive = false)
		{
		}

		/// <summary>
		/// One setter per CheckState value. SetStateComplete also takes the bSucceeded flag stored
		/// on the record.
		/// </summary>
		private void SetStateAwaitingNavRebuild(ReachabilityManager.CheckInstance ci)
		{
		}

		private void SetStatePerformingChecks(ReachabilityManager.CheckInstance ci)
		{
		}

		private void SetStateComplete(ReachabilityManager.CheckInstance ci, bool bSucceeded)
		{
		}

		private void OnCreateCheckInstanceStart()
		{
		}

		private void OnCreateCheckInstanceEnd()
		{
		}

		private void ProcessInstancePostCompletion(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdateIfNextActiveInstance(ReachabilityManager.CheckInstance ci)
		{
		}

		public bool TryGetCheckInstance(int checkInstanceID, out ReachabilityManager.CheckInstance ci)
		{
			ci = null;
			return default(bool);
		}

		/// <summary>
		/// Overloads differ in whether a CheckInstance is supplied. Only the manager-level overload
		/// returns a bool.
		/// </summary>
		private bool GatherSecondaryAreaNavSourcesData(HashSet<FloorAreaInstance> allFloorAreas, HashSet<GameItemInstance> allItems)
		{
			return default(bool);
		}

		private void GatherSecondaryAreaNavSourcesData(ReachabilityManager.CheckInstance ci, HashSet<FloorAreaInstance> allFloorAreas, HashSet<GameItemInstance> allItems)
		{
		}

		private void AddItemAndChildren(GameItemInstance item, HashSet<GameItemInstance> allItems)
		{
		}

		private void AddNavSourceFloorAreasRecurse(FloorAreaInstance floorArea, HashSet<FloorAreaInstance> allFloorAreas)
		{
		}

		private void AddNavSourceFloorArea(FloorAreaInstance floorArea, HashSet<FloorAreaInstance> allFloorAreas)
		{
		}

		private bool DoesGameModeRequireSecondaryNavAreaForNavObstacles()
		{
			return default(bool);
		}

		private void OnPreAddToNavSources()
		{
		}

		private void OnPostAddToNavSources()
		{
		}

		private void UpdateInstancePreAddToNavSources(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdateInstancePostAddToNavSources(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdateNavMeshParametersOnRebuildStart()
		{
		}

		private void OnNavMeshRebuildStart()
		{
		}

		private void OnNavMeshSourcesGathered(INavMeshSourceList sourcesList)
		{
		}

		private void OnNavMeshRebuildComplete()
		{
		}

		private void OnItemDestroyed(BuildEvents.Build.GameItem.Destroyed e)
		{
		}

		private void OnEnabledArrivalItemsRebuilt(EnabledArrivalItemsRebuilt e)
		{
		}

		private void OnRoomDestroyed(BuildEvents.Build.Room.Destroyed e)
		{
		}

		private void OnFloorAreaDestroyed(BuildEvents.Build.FloorArea.Destroyed e)
		{
		}

		private void OnCursorHoldStart(HoldStart e)
		{
		}

		private void OnCursorHoldCancelled(HoldCancelled e)
		{
		}

		private void OnCursorHoldSelect(HoldSelect e)
		{
		}

		private void RemoveItemFromAllCachedLists(GameItemInstance item)
		{
		}

		private void RemoveFloorAreaFromAllCachedLists(FloorAreaInstance floorArea)
		{
		}

		private bool RemoveItemFromCheckInstanceLists(ReachabilityManager.CheckInstance ci, GameItemInstance item)
		{
			return default(bool);
		}

		private void UpdateAreaCheckPlacementItem(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdateRequiresArrivalItemChecks(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdateCurrentBlueprintFloorArea()
		{
		}

		private List<FloorAreaInstance> GetAssociatedFloorAreasForDoorsAsExits(FloorAreaInstance floorArea)
		{
			return null;
		}

		private List<FloorAreaInstance> GetAssociatedFloorAreasForItems(FloorAreaInstance floorArea)
		{
			return null;
		}

		private List<FloorAreaInstance> GetAssociatedFloorAreasForDoorsAsItems(FloorAreaInstance floorArea)
		{
			return null;
		}

		/// <summary>
		/// bIncludeOtherRenovationAreas has no default, so every caller must choose it.
		/// GetAreaOwnedAreas includes blueprint areas unless told otherwise.
		/// </summary>
		private List<FloorAreaInstance> GetAssociatedFloorAreas(FloorAreaInstance floorArea, bool bIncludeOtherRenovationAreas)
		{
			return null;
		}

		private List<FloorAreaInstance> GetAreaOwnedAreas(FloorAreaInstance floorArea, bool bIncludeBlueprintAreas = true)
		{
			return null;
		}

		/// <summary>
		/// Two overloads: with a record the answer can depend on that check's settings, and without
		/// one it depends on the item alone.
		/// </summary>
		private bool ShouldCheckItem(ReachabilityManager.CheckInstance ci, GameItemInstance item)
		{
			return default(bool);
		}

		private bool ShouldCheckItem(GameItemInstance item)
		{
			return default(bool);
		}

		private void GenerateCanReachCheckItems(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdateExitItemsWorldPositions(HashSet<ReachabilityManager.ExitItem> exitItems, bool bUsingSecondaryNavArea, bool bIsArrivalItems)
		{
		}

		/// <summary>
		/// Every CanReachCheckItem added here gets a CheckItemType, a CheckItemExitsType, an item
		/// and an ExitItem set, which are the four data fields of that class beside its Checked,
		/// Succeeded and cache fields.
		/// </summary>
		private void AddCanReachCheckItem(ReachabilityManager.CheckInstance ci, ReachabilityManager.CheckItemType checkItemType, ReachabilityManager.CheckItemExitsType checkItemExitsType, GameItemInstance item, HashSet<ReachabilityManager.ExitItem> exitItems)
		{
		}

		private void AddCanReachCheckItemInterArrivalItems(ReachabilityManager.CheckInstance ci)
		{
		}

		private bool IsValidItemForCanReachChecks(ReachabilityManager.CheckInstance ci, GameItemInstance item)
		{
			return default(bool);
		}

		private void ProcessCanReachChecks(ReachabilityManager.CheckInstance ci)
		{
		}

		public static bool ShouldPerformItemNearbyHubPointChecksForItem(GameItemInstance item)
		{
			return default(bool);
		}

		/// <summary>
		/// Budgeted check: it takes the per-instance and per-frame call caps, updates the three
		/// item counters by ref, and reports through two out flags whether the list was finished
		/// and whether to stop further checks.
		/// </summary>
		private bool CanItemInteractionPointsReachAnExit(ReachabilityManager.CheckInstance ci, List<ReachabilityManager.CanReachCheckItem> canReachCheckItems, ref int numItemsCheckedTotal, ref int numItemsCheckedTotalI2D, ref int numItemsCheckedTotalD2D, bool bUsingSecondaryNavArea, int maxNumCanReachCallsThisInstance, int maxNumCanReachCallsThisFrame, out bool bAllItemsChecked, out bool bStopFurtherChecks)
		{
			bAllItemsChecked = (bStopFurtherChecks = false);
			return default(bool);
		}

		private bool DoesCanReachCheckItemRequireAllDoorsReachable(ReachabilityManager.CanReachCheckItem canReachCheckItem)
		{
			return default(bool);
		}

		private bool CanInteractionInstanceReachAnyExit(ReachabilityManager.CheckInstance ci, ReachabilityManager.CanReachCheckItem canReachCheckItem, InteractionInstance interactionInstance, bool bUsingSecondaryNavArea)
		{
			return default(bool);
		}

		/// <summary>
		/// Tests reach toward one supplied world position rather than an exit set. That target is
		/// the kind GetItemReachabilityHubPointComponentData and TryGetItemNearbyOnNavPosition
		/// produce.
		/// </summary>
		private bool CanInteractionInstanceReachNearbyPosition(ReachabilityManager.CheckInstance ci, ReachabilityManager.CanReachCheckItem canReachCheckItem, InteractionInstance interactionInstance, Vector3 worldPosition, bool bUsingSecondaryNavArea)
		{
			return default(bool);
		}

		private void UpdateCheckInstanceInvalidInteractionLocators(ReachabilityManager.CheckInstance ci, HashSet<InteractionLocator> invalidInteractionLocators, bool bIncludeSuccessfulChecks = false)
		{
		}

		private Vector3 GetInteractionInstanceWorldPosition(ReachabilityManager.CheckInstance ci, InteractionInstance interactionInstance)
		{
			return default(Vector3);
		}

		private void PerformPreCheckItemInteractionValidation(ReachabilityManager.CheckInstance ci)
		{
		}

		private void CheckSortCheckItemsByImportance(ReachabilityManager.CheckInstance ci)
		{
		}

		private int GetCanReachCheckItemSortValue(GameItemInstance baseItem, ReachabilityManager.CanReachCheckItem canReachCheckItem)
		{
			return default(int);
		}

		private void UpdateCheckInstanceItemInteractionsData(ReachabilityManager.CheckInstance ci)
		{
		}

		private void UpdatePlacementItemInteractionPositions(ReachabilityManager.CheckInstance ci)
		{
		}

		private void AddPlacementItemInteractionPositionsForItem(ReachabilityManager.CheckInstance ci, GameItemInstance item, Vector3 posOffset)
		{
		}

		private bool IsInteractionRelevantForCanReachCheck(ReachabilityManager.CheckInstance ci, InteractionInstance interactionInstance)
		{
			return default(bool);
		}

		/// <summary>
		/// Static query returning a found flag plus four outs. overrideNavMeshMaxDistance sits
		/// beside the fixed 3f search-distance constant.
		/// </summary>
		public static bool GetItemReachabilityHubPointComponentData(GameItemInstance item, out Vector3 nearbyPosition, out bool bIgnoreInteractions, out bool bForceUseAlways, out float overrideNavMeshMaxDistance)
		{
			nearbyPosition = default(Vector3);
			bIgnoreInteractions = (bForceUseAlways = false);
			overrideNavMeshMaxDistance = 0f;
			return default(bool);
		}

		public static bool TryGetItemNearbyOnNavPosition(GameItemInstance item, out Vector3 nearbyPosition, bool bUsingSecondaryNavArea, NavMesh navMesh)
		{
			nearbyPosition = default(Vector3);
			return default(bool);
		}

		public static bool TryGetWorldPositionNearbyOnNavPosition(GameItemInstance item, Vector3 worldPosition, out Vector3 nearbyPosition, bool bUsingSecondaryNavArea, NavMesh navMesh)
		{
			nearbyPosition = default(Vector3);
			return default(bool);
		}

		/// <summary>
		/// Each endpoint has its own entity, position and max distance, so two ends of one path can
		/// be held to different tolerances. DebugDisplayType tags how the result is drawn.
		/// </summary>
		private bool CanWorldPositionReachWorldPosition(ReachabilityManager.CheckInstance ci, ReachabilityManager.CanReachCheckItem canReachCheckItem, ManagedEntity sourceEntity1, ManagedEntity sourceEntity2, Vector3 worldPosition1, Vector3 worldPosition2, float canReachMaxDistance1, float canReachMaxDistance2, bool bUsingSecondaryNavArea, ReachabilityManager.DebugDisplayType debugDisplayType)
		{
			return default(bool);
		}

		private bool ShouldCheckItemUsePartialPathResume(ReachabilityManager.CheckInstance ci, ReachabilityManager.CanReachCheckItem canReachCheckItem)
		{
			return default(bool);
		}

		/// <summary>
		/// bRequiresAllExitsReachable switches between needing one exit and needing every exit.
		/// DoesCanReachCheckItemRequireAllDoorsReachable answers that choice per check item.
		/// </summary>
		private bool CanWorldPositionReachAnyExit(ReachabilityManager.CheckInstance ci, ReachabilityManager.CanReachCheckItem canReachCheckItem, ManagedEntity sourceEntity, Vector3 worldPosition, bool bRequiresAllExitsReachable, bool bUsingSecondaryNavArea, float canReachMaxDistanceItem)
		{
			return default(bool);
		}

		public static float GetCanReachMaxDistanceForItem(GameItemInstance item)
		{
			return default(float);
		}

		private void CheckUpdateLastCheckedNavNumPolys()
		{
		}

		/// <summary>
		/// Static and instance forms of a pair of opposite conversions. The instance forms drop the
		/// NavMesh parameter and the default on bUsingSecondaryNavArea, so callers must pass the
		/// flag.
		/// </summary>
		public static Vector3 GetCheckNavWorldPosition(Vector3 worldPosition, NavMesh navMesh, bool bUsingSecondaryNavArea = true)
		{
			return default(Vector3);
		}

		private Vector3 GetCheckNavWorldPosition(Vector3 worldPosition, bool bUsingSecondaryNavArea)
		{
			return default(Vector3);
		}

		public static Vector3 UnGetCheckNavWorldPosition(Vector3 navCheckPosition, NavMesh navMesh, bool bUsingSecondaryNavArea = true)
		{
			return default(Vector3);
		}

		private Vector3 UnGetCheckNavWorldPosition(Vector3 navCheckPosition, bool bUsingSecondaryNavArea)
		{
			return default(Vector3);
		}

		/// <summary>
		/// Door position has two roles, check item or exit item. The general form takes the role as
		/// the bIsCheckItem flag.
		/// </summary>
		public static Vector3 GetDoorItemPositionAsCheckItem(GameItemInstance door)
		{
			return default(Vector3);
		}

		public static Vector3 GetDoorItemPositionAsExitItem(GameItemInstance door)
		{
			return default(Vector3);
		}

		public static Vector3 GetDoorItemPosition(GameItemInstance door, bool bIsCheckItem)
		{
			return default(Vector3);
		}

		/// <summary>
		/// bCheckNearNav defaults to true, and the arrival-item distance constant of 1f sits in the
		/// same area.
		/// </summary>
		public Vector3 GetArrivalItemPosition(GameItemInstance arrivalItem, bool bUsingSecondaryNavArea, bool bCheckNearNav = true)
		{
			return default(Vector3);
		}

		private int GetConfigMaxNumCanReachCallsPerInstance()
		{
			return default(int);
		}

		private int GetConfigThresholdNumNavMeshPolys()
		{
			return default(int);
		}

		private int GetConfigMaxNumCanReachCallsPerFrame()
		{
			return default(int);
		}

		private void InvokeEventCheckStart(ReachabilityManager.CheckInstance ci)
		{
		}

		private void InvokeEventCheckComplete(ReachabilityManager.CheckInstance ci)
		{
		}

		private void RequestNavMeshRebuild()
		{
		}

		private void UpdateSortedLevelArrivalItems()
		{
		}

		private void UpdateSortedLevelArrivalItemsOrderedByAngle()
		{
		}

		private void ProcesscNavObstacleTestMode()
		{
		}

		public void DebugRender()
		{
		}

		public void DebugGUI()
		{
		}

		public string GetDebugGUIString()
		{
			return null;
		}

		/// <summary>
		/// Underlying values run 0 to 5 in declaration order. Inserting or reordering members
		/// changes the numbers of later ones, and default(CheckType) is ItemPlacement.
		/// </summary>
		public enum CheckType
		{
			ItemPlacement,
			ItemOthers,
			AreaItems,
			AreaGeneral,
			AreaMoved,
			ArrivalPointsOnly
		}

		/// <summary>
		/// AwaitingNavRebuild is value 0, so a CheckInstance whose State was never assigned reads
		/// as AwaitingNavRebuild.
		/// </summary>
		public enum CheckState
		{
			AwaitingNavRebuild,
			PerformingChecks,
			Complete
		}

		/// <summary>
		/// Seven kinds of check item. CheckInstance has boolean Check... flags with related names,
		/// such as CheckItemToParentAreaDoors and CheckSiblingAreaDoorsToParentAreaDoors.
		/// </summary>
		public enum CheckItemType
		{
			InterArrivalItems,
			ItemToParentAreaExits,
			OwnedDoorToAreaExits,
			AreaDoorToParentExits,
			SiblingDoorToParentExits,
			ItemToAreaExits,
			ParentItemToParentExits
		}

		/// <summary>
		/// Says which exit source a CanReachCheckItem tests against: area doors or plot arrival
		/// items. AreaDoors is the default value.
		/// </summary>
		public enum CheckItemExitsType
		{
			AreaDoors,
			PlotArrivalItems
		}

		public enum DebugDisplayType
		{
			Standard,
			InteractionToHub
		}

		/// <summary>
		/// Private pairing of an item with a float angle, near
		/// UpdateSortedLevelArrivalItemsOrderedByAngle.
		/// </summary>
		private class ArrivalItemAndAngle
		{
			public GameItemInstance _item;

			public float _angle;
		}

		/// <summary>
		/// Every member is a public field and no constructor is present, so reference fields such
		/// as the HashSets, lists and dictionary stay null until assigned, and the numbers and
		/// bools start at zero and false.
		/// </summary>
		public class CheckInstance
		{
			public int InstanceID;

			public ReachabilityManager.CheckType Type;

			public ReachabilityManager.CheckState State;

			/// <summary>
			/// Although named as counts, these three fields are typed float, not int.
			/// </summary>
			public float NavRebuildUsingSecondaryNavAreaRequestTime;

			public float RequestTimeNavRebuildCount;

			public float ProcessTimeNavRebuildCount;

			public GameItemInstance Item;

			public FloorAreaInstance FloorArea;

			public Vector3 ItemProcessedWorldPosition;

			public bool Succeeded;

			public bool AnyFailures;

			public bool UsingSecondaryNavArea;

			public bool NoDoorSucceed;

			public bool CanReachChecksStarted;

			public bool AwaitedNavRebuild;

			public bool CheckItemToAreaDoors;

			public bool CheckCurrentItemInteractions;

			public bool CheckValidItemInteractionsOnly;

			public bool CheckAreaItemsToAreaDoors;

			public bool CheckAreaOwnedAreaDoorsToAreaDoors;

			public bool CheckItemToParentAreaDoors;

			public bool CheckAreaDoorsToParentAreaDoors;

			public bool CheckSiblingAreaDoorsToParentAreaDoors;

			public bool CheckParentAreaItemsToParentAreaDoors;

			public bool RequiresArrivalItemChecks;

			public bool RequiresInterArrivalItemChecks;

			public bool ForceCheckAllInteractions;

			public bool PreventNearbyHubPointChecks;

			public bool ProcessAllItems;

			public bool PerformPreCheckItemInteractionValidation;

			public bool RemoveCheckOnStateComplete;

			public bool InstancePostCompletionPending;

			public bool AllowInvokeCallbacks;

			public bool AllowZeroInteractionsItemChecks;

			/// <summary>
			/// Per-record counters that match the manager-wide ones. The three NumItemsCheckedTotal
			/// fields match the ref parameters of CanItemInteractionPointsReachAnExit by name.
			/// </summary>
			public int NumFrames;

			public int NumCanReachCalls;

			public int NumCanReachCallsThisFrame;

			public int NumOffNavMeshPositions;

			public int NumItemsCheckedTotal;

			public int NumItemsCheckedTotalI2D;

			public int NumItemsCheckedTotalD2D;

			public int NumPartialPathResumes;

			public int NumPartialPathResumeSucesses;

			public int MaxNumCanReachCallsPerInstance;

			public int MaxNumCanReachCallsPerFrame;

			/// <summary>
			/// Timing values are long and carry the Us suffix shared with
			/// cMinimumLowestCanReachCallTimeUs.
			/// </summary>
			public long AverageCanReachCallTimeUs;

			public long LowestCanReachCallTimeUs;

			public long HighestCanReachCallTimeUs;

			public long HighestFrameTotalCanReachCallTimeUs;

			public long TotalCanReachCallTimeUs;

			public long TotalThisFrameCanReachCallTimeUs;

			/// <summary>
			/// Corner statistics go with the cCalculatePathNumCorners const and the
			/// ShouldAllowAnalyseNumCorners property.
			/// </summary>
			public int AverageCanReachPathNumCorners;

			public int HighestCanReachPathNumCorners;

			public int TotalCanReachPathNumCorners;

			public HashSet<GameItemInstance> ItemsAll;

			public HashSet<GameItemInstance> ItemsInvalid;

			/// <summary>
			/// Exit collections hold ExitItem, meaning an item plus a position, while
			/// OwnedAreaDoors and SiblingAreaDoors hold plain GameItemInstance references.
			/// </summary>
			public HashSet<ReachabilityManager.ExitItem> AreaDoors;

			public HashSet<ReachabilityManager.ExitItem> ParentAreaDoors;

			public HashSet<ReachabilityManager.ExitItem> LevelArrivalItems;

			public HashSet<ReachabilityManager.ExitItem> AreaArrivalItems;

			public HashSet<ReachabilityManager.ExitItem> ParentAreaArrivalItems;

			public HashSet<GameItemInstance> OwnedAreaDoors;

			public HashSet<GameItemInstance> SiblingAreaDoors;

			public HashSet<FloorAreaInstance> FloorAreasPendingWallClipRegen;

			public HashSet<GameItemInstance> AdditionalNavAffectingItems;

			public HashSet<GameItemInstance> ExcludedItems;

			public List<ReachabilityManager.CanReachCheckItem> CanReachCheckItems;

			public List<Vector3> ItemPositionsNotOnNavMesh;

			/// <summary>
			/// Keyed by InteractionInstance, so each interaction maps to one stored position.
			/// Adding an interaction key that is already present with Add throws, whereas the
			/// indexer overwrites.
			/// </summary>
			public Dictionary<InteractionInstance, Vector3> PlacementItemInteractionPositions;

			public GameItemInstance AreaCheckPlacementItem;

			public bool UserDataSet;

			public Vector3 UserDataWorldPosition;
		}

		public class CanReachCheckItem
		{
			public bool Checked;

			public bool Succeeded;

			public ReachabilityManager.CheckItemType ItemType;

			public ReachabilityManager.CheckItemExitsType ExitsType;

			public GameItemInstance Item;

			public HashSet<ReachabilityManager.ExitItem> ExitItems;

			/// <summary>
			/// One cached bool per InteractionLocator for this check item.
			/// </summary>
			public Dictionary<InteractionLocator, bool> CachedCanReachResults;

			public override string ToString()
			{
				return null;
			}
		}

		public class DebugCheckResult
		{
			/// <summary>
			/// Two endpoints, matching the position pair that CanWorldPositionReachWorldPosition
			/// takes.
			/// </summary>
			public Vector3 _p0;

			public Vector3 _p1;

			public bool _bCheckSucceeded;

			public bool _bPartialPathStatus;

			public bool _bOwningCheckSucceeded;

			public bool _bOffNavMesh;

			public ReachabilityManager.DebugDisplayType _debugDisplayType;

			public string _itemInfoStr;

			public string _exitInfoStr;

			public string _sourceInfoStr;

			/// <summary>
			/// The two points the check ran between, and whether it got through.
			/// </summary>
			public string posMessage => $"{_p0} -> {_p1}: {(_bCheckSucceeded ? "reachable" : "not reachable")}";
		}

		/// <summary>
		/// No Equals or GetHashCode override is declared, so HashSet&lt;ExitItem&gt; compares by
		/// reference. Two ExitItems with the same Item and Position both stay in a set.
		/// </summary>
		public class ExitItem
		{
			public GameItemInstance Item;

			public Vector3 Position;
		}

		/// <summary>
		/// Holds two ExitItem references and, like ExitItem, compares by reference in the HashSet
		/// that stores these pairs.
		/// </summary>
		public class InterArrivalItem
		{
			public ReachabilityManager.ExitItem Item1;

			public ReachabilityManager.ExitItem Item2;
		}
	}
}
