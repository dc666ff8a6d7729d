/*
 * Connects game items to an optional grab-point-extendable component, and tracks which items show
 * invalid bounds and how many items of each spawn-limit category exist. GrabPointUtils gives
 * GameItemInstance extension methods that look up the item's GrabPointExtendableComponent through
 * TryGetGrabPointExtendable. When the item has one, they pass lifecycle, copy, save-restore,
 * serialization and cost calls on to it; when it doesn't, they do nothing or return a default.
 * ItemBoundsDisplayManager answers whether an item is a temporary invalid display item from two
 * sets it keeps. ItemSpawnLimits decides whether a definition's category has reached its
 * configured cap by comparing recorded counts against config values.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using Unity.Entities;
using Unity.Entities.Serialization;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    /// <summary>
    /// Visual for a grab-point-extendable item, holding a main prefab and a world position that
    /// outside code can read but set only through SetTargetWorldPositionImmediate.
    /// </summary>
    public class GrabPointExtendableGameItemVisual : GameItemVisual
    {
        public GrabPointExtendableGameItemVisual()
        {
        }

        public GameObject MainPrefab;
        /// <summary>
        /// The private setter means that SetTargetWorldPositionImmediate is the only way to change
        /// this value from outside.
        /// </summary>
        public Vector3 TargetWorldPosition { get; private set; }

        public void SetTargetWorldPositionImmediate(Vector3 worldPosition)
        {
            TargetWorldPosition = worldPosition;
        }
    }
    public static class GrabPointUtils
    {
        /// <summary>
        /// Gives true only when the item is non-null and its GrabPointExtendableComponent is
        /// non-null, so a null item yields false instead of throwing.
        /// </summary>
        public static bool IsGrabPointExtendable(this GameItemInstance gameItem)
        {
            bool result;
            if (gameItem != null)
            {
                GrabPointExtendableComponent grabPointCmp = gameItem.GrabPointExtendableComponent;
                result = grabPointCmp != null;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sets the out value to null before anything else, so a false result always comes with a
        /// null component. The bool matches whether a component was found.
        /// </summary>
        public static bool TryGetGrabPointExtendable(this GameItemInstance gameItem, out GrabPointExtendableComponent grabPointExtendable)
        {
            grabPointExtendable = null;
            bool result;
            if (gameItem != null)
            {
                grabPointExtendable = gameItem.GrabPointExtendableComponent;
                bool valid = grabPointExtendable != null;
                result = valid;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Like the forwarding helpers below it, this ignores the bool from
        /// TryGetGrabPointExtendable and tests the out value. Items without the component are
        /// skipped silently.
        /// </summary>
        public static void CheckDeInitialiseGrabPointExtendable(this GameItemInstance gameItem)
        {
            GrabPointExtendableComponent grabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out grabPointComp);
            if (grabPointComp != null)
            {
                grabPointComp.OnGrabPointExtendableDestroyed();
            }
        }

        /// <summary>
        /// Tells the component that its item was added for placement. This does nothing for items
        /// that are not grab-point extendable.
        /// </summary>
        public static void OnGrabPointExtendableCreatedForPlacement(this GameItemInstance gameItem)
        {
            GrabPointExtendableComponent grabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out grabPointComp);
            if (grabPointComp != null)
            {
                grabPointComp.OnAddedForPlacement();
            }
        }

        /// <summary>
        /// The source item is handed to the component of the new copy. The lookup is done on the
        /// copy, not on copiedFromItem.
        /// </summary>
        public static void OnGrabPointExtendableCopied(this GameItemInstance gameItem, GameItemInstance copiedFromItem)
        {
            GrabPointExtendableComponent grabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out grabPointComp);
            if (grabPointComp != null)
            {
                grabPointComp.OnItemCopiedFromDrag(copiedFromItem);
            }
        }

        /// <summary>
        /// The component lookup is done on the parent, and the child plus its index go to the
        /// parent's component. If the parent has no component, the child is not restored through
        /// this path.
        /// </summary>
        public static void RestoreGrabPointExtendableChildFromSave(this GameItemInstance parentItem, GameItemInstance childItem, int childIndex)
        {
            GrabPointExtendableComponent parentGrabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(parentItem, out parentGrabPointComp);
            if (parentGrabPointComp != null)
            {
                parentGrabPointComp.RestoreChildFromSave(childItem, childIndex);
            }
        }

        /// <summary>
        /// Passes on the signal that the parent and all its children have been restored from save
        /// data. Call it after the RestoreGrabPointExtendableChildFromSave calls for that parent.
        /// </summary>
        public static void OnGrabPointExtendableParentAndChildrenRestoredFromSaveData(this GameItemInstance gameItem)
        {
            GrabPointExtendableComponent grabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out grabPointComp);
            if (grabPointComp != null)
            {
                grabPointComp.OnParentAndChildrenRestoredFromSaveData();
            }
        }

        /// <summary>
        /// The single int from save data goes to the component unchanged. It is the counterpart of
        /// GetGrabPointExtendableSerializationData.
        /// </summary>
        public static void UpdateGrabPointExtendableFromSerializationData(this GameItemInstance gameItem, int generalIntParam)
        {
            GrabPointExtendableComponent grabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out grabPointComp);
            if (grabPointComp != null)
            {
                grabPointComp.SetFromSerializationData(generalIntParam);
            }
        }

        /// <summary>
        /// The out int must be set on every path. Items without the component report 0, so any
        /// saved value for them reads back as 0.
        /// </summary>
        public static void GetGrabPointExtendableSerializationData(this GameItemInstance gameItem, out int generalIntParam)
        {
            GrabPointExtendableComponent grabPointComp = null;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out grabPointComp);
            if (grabPointComp != null)
            {
                grabPointComp.GetSerializationData(out generalIntParam);
                // Returns early so the component's value is not overwritten by the 0 default
                // below.
                return;
            }
            generalIntParam = 0;
        }

        /// <summary>
        /// Gives the component's parts cost, or 0 with a logged error when there is none. From the
        /// return value alone, a caller can't tell a missing component from a component that costs
        /// nothing.
        /// </summary>
        public static int GetGrabPointExtendableCost(this GameItemInstance gameItem)
        {
            int costToAdd = 0;
            GrabPointUtils.TryGetGrabPointExtendable(gameItem, out GrabPointExtendableComponent grabPointComp);
            if (grabPointComp != null)
            {
                costToAdd = grabPointComp.GetPartsCost();
            }
            else
            {
                // The message names the expected component type and the item's name, to tell which
                // item was asked for a cost.
                Debug.LogErrorFormat("GetGrabPointExtendableCost : no grab point extendable-item {0} found on game item instance {1}", new object[]
                {
                    nameof(GrabPointExtendableComponent),
                    gameItem.GetItemName()
                });
            }
            return costToAdd;
        }
    }
    public static class LiteDefinitionUtils
    {
        public static void ValidateLiteDefinition(this IHasLiteDefinition definition, bool withRuntimeLog)
        {
        }
    }
    public class ItemBoundsDisplayManager : IGameSystemUpdate, IGameSystem
    {
        private HashSet<FloorAreaInstance> _floorAreasForConsideration;

        private HashSet<GameItemInstance> _itemsForConsideration;

        private HashSet<GameItemInstance> _invalidDisplayItems;

        private HashSet<GameItemInstance> _tempInvalidDisplayItems;

        private GameItemInstance _placementItem;

        private bool _bPlacementItemThinking;

        private List<GameItemInstance> _floorAreaItemsForConsideration;

        private List<GameItemInstance> _resultantItemsForConsideration;

        private HashSet<GameItemInstance> _currentResultantInvalidDisplayItems;

        private HashSet<GameItemInstance> _previousResultantInvalidDisplayItems;

        private HashSet <GameItemInstance> _itemsToBeRemoved;

        private HashSet<GameItemInstance> _excludedAlreadyInvalidItems;

        private float _currentInvalidDisplayItemsLockTimer;

        private float _tempInvalidDisplayItemsTimer;

        public void Destroy()
        {
        }

        public void AddFloorAreaForItems(FloorAreaInstance floorArea)
        {
        }

        public void ResetFloorAreasForItems()
        {
        }

        public void SetPlacementItem(GameItemInstance item)
        {
        }

        public void SetPlacementItemThinking(bool bThinking)
        {
        }

        public void AddInvalidDisplayItems(HashSet<GameItemInstance> items)
        {
        }

        public void AddInvalidDisplayItems(List<GameItemInstance> items)
        {
        }

        public void AddInvalidDisplayItem(GameItemInstance item)
        {
        }

        public void ResetInvalidDisplayItems()
        {
        }

        public void AddInvalidInvalidDisplayItems(List<GameItemInstance> items)
        {
        }

        public void RemoveValidInvalidDisplayItems()
        {
        }

        public void SetExcludedAlreadyInvalidItems(HashSet<GameItemInstance> items)
        {
        }

        public void SetCurrentInvalidDisplayItemsLockTimer()
        {
        }

        public void SetTemporaryInvalidDisplayItems(float tempDisplayDuration, HashSet<GameItemInstance> items)
        {
        }

        /// <summary>
        /// An item counts as temporary only when it is in both the invalid display set and the
        /// temporary set. For example, an item in _tempInvalidDisplayItems but not in
        /// _invalidDisplayItems gives false.
        /// </summary>
        public bool IsTemporaryInvalidDisplayItem(GameItemInstance item)
        {
            bool result;
            // Membership in the main invalid set is checked first. Entries left in the temporary
            // set alone don't make an item report as temporary.
            if (this._invalidDisplayItems.Contains(item))
            {
                result = this._tempInvalidDisplayItems.Contains(item);
            }
            else
            {
                result = false;
            }
            return result;
        }

        public void HideAllForFloorArea(FloorAreaInstance floorArea)
        {
        }

        public void OnUpdate()
        {
        }

        private void UpdateFloorAreaConsiderationItems()
        {
        }

        private void UpdateResultantConsiderationItems()
        {
        }

        private void UpdateCurrentInvalidDisplayItems()
        {
        }

        private void UpdateItemBoundsVisuals()
        {
        }

        private void RemoveNonFloorAreaValidItems()
        {
        }

        private void AddListeners()
        {
        }

        private void RemoveListeners()
        {
        }

        private void OnRoomDestroyed(BuildEvents.Build.Room.Destroyed e)
        {
        }

        private void OnItemDestroyed(BuildEvents.Build.GameItem.Destroyed e)
        {
        }

        private void RemoveFloorAreaFromAllCachedLists(FloorAreaInstance floorArea)
        {
        }

        private void RemoveItemFromAllCachedLists(GameItemInstance item)
        {
        }

        public string GetDebugGUIString()
        {
            return null;
        }
    }

    public class ItemMatchWallMaterialComponent : MonoBehaviour
    {
        [SerializeField]
        private List<Renderer> _wallRenderers;

        private Entity _entity;

        private AsyncOperationHandle<Material> _overrideMaterialOperationHandle;

        public void Setup(Entity entity)
        {
        }

        private void OnDestroy()
        {
        }

        private void OnAddToWorld()
        {
        }

        private void OnRemoveFromWorld()
        {
        }

        private void OnCustomised(RoomInstance room)
        {
        }

        private void ApplyMaterial(RoomInstance room)
        {
        }

        private void RemoveMaterials()
        {
        }
    }

    /// <summary>
    /// Per-category item counts measured against limits read from its config.
    /// </summary>
    public class ItemSpawnLimits : IGameSystem
    {
        private ItemSpawnLimitsConfig _config;

        private Dictionary<ItemSpawnLimitCategory, int> _records;

        private int _totalItems;

        private bool _triggeredCaution;

        private bool _triggeredWarning;

        private void RegisterEvents()
        {
        }

        public void Destroy()
        {
        }

        private void OnRoomItemAdded(BuildEvents.Build.GameItem.Place e)
        {
        }

        private void OnRoomItemRemoved(BuildEvents.Build.GameItem.Removed e)
        {
        }

        private void TriggerCaution()
        {
        }

        private void TriggerWarning()
        {
        }

        /// <summary>
        /// A category of NONE is never limited. Any other category is at its maximum once its
        /// recorded count is at least its configured limit. For example, a limit of 5 with 5
        /// recorded gives true, and with 4 recorded gives false.
        /// </summary>
        public bool MaxReached(GameItemDefinition definition)
        {
            ItemSpawnLimitCategory category = definition.SpawnLimitCategory;
            bool result;
            if (category == ItemSpawnLimitCategory.NONE)
            {
                result = false;
            }
            else
            {
                int countLimit = 0;
                // If the config has no entry for the category, TryGetValue leaves the limit at 0.
                // Then count >= 0 holds, and the category reads as already at its maximum.
                this._config.CountMaxLimits.TryGetValue(category, out countLimit);
                int count = 0;
                // A category with no record yet counts as 0, so it is under any positive limit.
                this._records.TryGetValue(category, out count);
                result = (count >= countLimit);
            }
            return result;
        }
    }
}
