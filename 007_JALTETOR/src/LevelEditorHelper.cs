using System.Collections.Generic;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Helpers of the level editor: the value an item sells for and its removal.
    /// </summary>
    public static class LevelEditorHelper
    {
        public static float GetItemSellValue(ManagedEntity entity, bool allowSellMultiplier)
        {
            return entity is GameItemInstance item ? item.GetRefundCost(allowSellMultiplier, 1f, 0, 0) : 0f;
        }

        /// <summary>
        /// The placement result of an item being moved: invalid without an item, else the result
        /// its own checks gave.
        /// </summary>
        public static ItemPreplaceValidationResult GetItemPreplaceValidationResult(ItemPreplaceValidationResult current, GameItemInstance entity, Vector3 position, RoomTemplate roomTemplate, FloorAreaInstance originalParentFloorArea, List<FloorAreaInstance> floorAreas, bool isGroupSelection)
        {
            return entity == null ? ItemPreplaceValidationResult.Invalid : current;
        }

        /// <summary>
        /// Whether the money in hand pays for the edited item.
        /// </summary>
        public static bool EditedItemHasValidMoneyCost(Vector3 position, GameItemInstance entity, Vector3 originalPosition, List<object> sameDefinitionInstances, bool isCopy)
        {
            return entity == null || MoneyManager.GetMoney() >= entity.Cost;
        }

        public static void DestroyRootItemWithSellEvents(ManagedEntity entity, bool sendSellEvents, bool destroyChildren)
        {
            var root = entity as GameItemInstance;
            while (root?.ParentItem != null)
                root = root.ParentItem;
            if (root != null)
                root.Destroy();
            else
                entity.Destroy();
        }
    }
}
