/*
 * Reacts to select, hold-select, hold and delete events for one entity at a time. A select records
 * SelectedEntity and opens, toggles or closes the item view menu, choosing its tabs from the
 * entity's category and filters, and a hold-select takes the same path. A hold plays a sound and
 * forwards its progress, and a delete refunds the item's sell value unless a buff is active, then
 * destroys it with sell events.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using BELLENO.Core.Analytics;
using BELLENO.Core.Audio;
using JALTETOR.UI;
using JALTETOR.BuildEvents;
using JALTETOR.BuildEvents.Cursor;
using JALTETOR.GameLevelEditor.LevelEditorEvents;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace JALTETOR
{
    public class SelectionManager : MustCallDestroy, IGameSystem
    {
        public ManagedEntity SelectedEntity { get; private set; }

        /// <summary>
        /// Clears the selection and removes each of the four bus handlers.
        /// </summary>
        public override void Destroy()
        {
            SelectedEntity = null;
            EventBus.RemoveListener<Select>(OnSelectEntityCallback);
            EventBus.RemoveListener<DeleteSelect>(OnDeleteEntityCallback);
            EventBus.RemoveListener<Hold>(OnHoldEntityCallback);
            EventBus.RemoveListener<HoldSelect>(OnHoldSelectEntityCallback);
        }

        private void OnSelectEntityCallback(Select e)
        {
            OnSelectEntity(e.Selected);
        }

        private void OnDeleteEntityCallback(DeleteSelect e)
        {
            OnDeleteEntity(e.Selected);
        }

        private void OnHoldEntityCallback(Hold e)
        {
            OnHoldEntity(e.Selected, e.Progress);
        }

        private void OnHoldSelectEntityCallback(HoldSelect e)
        {
            OnHoldSelectEntity(e.Selected);
        }

        /// <summary>
        /// Returns the first tab whose first filter is in the whitelist, else the last tab. An item
        /// with only a carryable filter gets CarryableTab, and one matching none gets ProFilesTab,
        /// the last passed.
        /// </summary>
        private static UITab GetFilteredTab(UITab[] tabs, List<ItemsListFilterBase> whitelist)
        {
            foreach (var tab in tabs)
            {
                if (whitelist.Contains(tab.filters[0]))
                {
                    return tab;
                }
            }

            return tabs[tabs.Length - 1];
        }

        private void OnSelectEntity(ManagedEntity selectable)
{
            // Selections during item placement are ignored, unless the world is loading, and
            // SelectedEntity keeps its old value.
            if ((World.IsLoading || CampusState.Get().GetInputMode() != BlueprintMode.PLACING_ITEM))
            {
                // SelectedEntity is updated even when the menu is closed below for a null or
                // collectable entity.
                SelectedEntity = selectable;
                // Open Item View Menu
                if (selectable != null && !((selectable as GameItemInstance)?.ParentItem is CollectableRoomInstance))
                {
                    // If menu is already open, toggle
                    if (ItemViewMenu.Instance.IsOpen() && ItemViewMenu.Instance.ItemInspected == selectable && !CampusState.Get().IsRotationMode())
                    {
                        // Selecting the entity already inspected while the menu is open, outside
                        // rotation mode, only toggles visibility.
                        ItemViewMenu.Instance.ToggleVisibility();
                        return;
                    }

                    // Open
                    ItemViewMenu.Instance.SetItem(selectable);

                    // Get tabs
                    ItemsListMenuTab[] tabs = null;
                    // With the baggage toggle shown, the menu gets only details and inventory
                    // tabs.
                    if (ItemViewMenu.Instance.ProFileBaggageTransferToggleComp.showProFileBaggageToggle)
                    {
                        tabs = new ItemsListMenuTab[2] { ItemViewMenu.Instance.ItemDetailsTab, ItemViewMenu.Instance.InventoryTab };
                    }
                    else
                    {
                        var selectableItemDefinition = (selectable as GameItemInstance)?.Definition;
                        if (selectableItemDefinition != null &&
                            selectableItemDefinition.CategoryId == "CATEGORY_ENEMIES")
                        {
                            // Enemies lead with the bounties tab.
                            tabs = new ItemsListMenuTab[3] { GameplayMain.Instance.m_itemViewMenu.BountiesTab,ItemViewMenu.Instance.ItemDetailsTab, ItemViewMenu.Instance.InventoryTab };
                        }
                        else
                        {
                            var firstTab = GetFilteredTab(new[] { ItemViewMenu.Instance.FurnitureTab, ItemViewMenu.Instance.CarryableTab, ItemViewMenu.Instance.ProFilesTab }, ((GameItemInstance)selectable).Definition.Filters) as ItemsListMenuTab;
                            tabs = new ItemsListMenuTab[3] { firstTab, ItemViewMenu.Instance.ItemDetailsTab, ItemViewMenu.Instance.InventoryTab };
                        }
                    }


                    // If isn't already open - focus menu
                    if (!ItemViewMenu.Instance.IsOpen())
                    {
                        // The menu is focussed only when it was closed, so an open menu keeps its
                        // focus state.
                        TedAllocator.Instance.Allocator<UIMenu>("ItemViewMenu").ToggleFocus();
                    }

                    // Open item tabstops in list menu
                    ItemViewMenu.Instance.OnInspectEntity(selectable);
                    FocusUtils.ShowTabs(tabs);
                    
                }
                else
                {
                    ItemViewMenu.Instance.CloseMenu(null);
                }
            }
        }

        private void OnHoldSelectEntity(ManagedEntity selectable)
        {
            OnSelectEntity(selectable);
        }

        private void OnHoldEntity(ManagedEntity selectable, float progress)
        {
            AudioManager.Instance.PlayAudioEvent(AudioConstantsEvents.GENERIC_MENU_EXIT);
            GameProgressionManager.Instance.OnHoldEntityContent(selectable, progress);
        }

        private void OnDeleteEntity(ManagedEntity selectable)
        {
            // A delete is ignored when money is zero or below.
            if (MoneyManager.GetMoney() <= 0.0f) return;

            // Dependent on the building category and whether it's part of the base plate a different amount is charged, see LevelEditorHelper.ReleasePlacedItemRoomInstance()
            var moneyGained = LevelEditorHelper.GetItemSellValue(selectable, false);
            // If SchoolBonus is null the lifted comparison is false, so the refund is still paid;
            // at buff level 1 or more it is skipped.
            bool bHasGoldenWrenchBuff = World.Active.GetProgressionTree().SchoolBonus?.GoldenWrenchBuff.CurrentLevel.Level > 0;
            if (!bHasGoldenWrenchBuff)
                MoneyManager.AddMoney(moneyGained);
            AudioManager.Instance.PlayAudioEvent(AudioConstantsEvents.GENERIC_MONEY_TAKE);

            // Destroyed after the refund, with sell events raised.
            LevelEditorHelper.DestroyRootItemWithSellEvents(selectable, true, true);
        }
    }
}
