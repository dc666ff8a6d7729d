/*
 * Declares a hub sub-menu that lists FloorAreaVisualOverrideDefinition entries for a RoomInstance,
 * and a tooltip type that displays one of those list entries. The menu connects to the
 * HubMenuSubMenu base through overrides for opening, closing, destroying, input, focus, category
 * selection and scroll-view item handling, and adds private helpers of its own. Its state has two
 * parts: Inspector-assigned UI references, and runtime fields for the current room, the sorted
 * definitions, and the selected and preview definitions. CustomisationItemData is the per-row
 * payload the scroll view passes around, and TooltipCustomisationsList.Set takes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// Overrides supply the base class's Type and ScrollViewItemTag. The scroll-view hooks
	/// OnItemClicked, OnItemSecondaryClicked, AreSameItem and OnItemsRefreshed receive rows as
	/// ScrollViewItem.IData, the interface that CustomisationItemData implements.
	/// </summary>
	public class RoomCustomisationMenu : HubMenuSubMenu
	{
		public override HubMenuUI.ESubMenu Type
		{
			get
			{
				return default(HubMenuUI.ESubMenu);
			}
		}

		public override void OpenMenu()
		{
		}

		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{
		}

		protected override string ScrollViewItemTag
		{
			get
			{
				return default(string);
			}
		}

		public override void Destroy()
		{
		}

		private void InitRoom()
		{
		}

		private void DeInitRoom()
		{
		}

		private void SetRoom(RoomInstance newRoom, bool bFirstRoom)
		{
		}

		private void SetCustomisationType(ECustomisationType customisationType)
		{
		}

		private void SetPreviewOverride(FloorAreaVisualOverrideDefinition previewOverride)
		{
		}

		private void SetSelectedOverride(FloorAreaVisualOverrideDefinition selectedOverride)
		{
		}

		private void UpdateSelectedOverride()
		{
		}

		private void UpdateRoomOverrideVisuals()
		{
		}

		private void RefreshRoomUI()
		{
		}

		private void OnButtonClickedNextRoom()
		{
		}

		private void OnButtonClickedPreviousRoom()
		{
		}

		private void IncrementCurrentRoom(int dir)
		{
		}

		private void OnButtonApplyToAll()
		{
		}

		protected override void OnItemClicked(ScrollViewItem.IData dataIn)
		{
		}

		protected override void OnItemSecondaryClicked(ScrollViewItem.IData dataIn)
		{
		}

		private void OnPreviewButtonClicked(int itemIndex)
		{
		}

		protected override bool AreSameItem(ScrollViewItem.IData lhs, ScrollViewItem.IData rhs)
		{
			return default(bool);
		}

		protected override void OnItemsRefreshed()
		{
		}

		protected override void RegisterEvents()
		{
		}

		protected override void UnregisterEvents()
		{
		}

		private void RegisterItemPreviewEvents(bool bRegister)
		{
		}

		private List<RoomInstance> GetBuildingsAndRoomsList()
		{
			return default(List<RoomInstance>);
		}

		private void SetupNextPreviousRoomButtons()
		{
		}

		private void UpdateOtherRoomsOfTypeList()
		{
		}

		private void UpdateApplyToAllPanels()
		{
		}

		private List<FloorAreaVisualOverrideDefinition> GetFilteredVisualOverrides(HubMenuListSortFilter sortFilter, RoomCustomisationMenu.ESourceListType sourceListType)
		{
			return default(List<FloorAreaVisualOverrideDefinition>);
		}

		protected override void RebuildItemsAndRefreshData(HubMenuListSortFilter sortFilter)
		{
		}

		private bool IsExternalRoom()
		{
			return default(bool);
		}

		public override void UpdateInput()
		{
		}

		public override void SetFocus(UINavigationFocus focus)
		{
		}

		private void RefreshPrompts()
		{
		}

		public override void SelectCategory(UITab categoryTab)
		{
		}

		public RoomCustomisationMenu()
		{
		}

		/// <summary>
		/// Fields marked SerializeField are assigned in the Unity Inspector rather than in code, so
		/// renaming one loses its saved reference.
		/// </summary>
		[SerializeField]
		private UIButton _buttonNextRoom;

		[SerializeField]
		private UIButton _buttonPreviousRoom;

		[SerializeField]
		private GameObject _panelApplyToAll;

		[SerializeField]
		private GameObject _panelAppliedToAll;

		[SerializeField]
		private UIButton _buttonApplyToAll;

		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private TMP_Text _textApplyToAll;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private HubMenuInputPrompt.PromptData _selectPrompt;

		[SerializeField]
		private HubMenuInputPrompt.PromptData _unlockPrompt;

		/// <summary>
		/// Holds the definitions list in its sorted order. GetFilteredVisualOverrides returns the
		/// same element type.
		/// </summary>
		private List<FloorAreaVisualOverrideDefinition> _sorted;

		/// <summary>
		/// The selected definition is held apart from the preview definition below, so the two can
		/// refer to different definitions at once.
		/// </summary>
		private FloorAreaVisualOverrideDefinition _overrideDefnSelectedItem;

		private FloorAreaVisualOverrideDefinition _overrideDefnPreviewItem;

		private bool _bUpdateApplyToAllPanelsPending;

		private RoomInstance _room;

		private ECustomisationType _customisationType;

		private EListSortDir _sortDirection;

		/// <summary>
		/// A list of the same RoomInstance type that GetBuildingsAndRoomsList returns.
		/// </summary>
		private List<RoomInstance> _otherRoomsOfTypeList;

		/// <summary>
		/// The handle is stored as a field so that an asynchronous sprite load can still be reached
		/// after the method that started it returns.
		/// </summary>
		private SpriteAsyncOperationHandle _iconOperationHandle;

		private GlobalRoomVisualOverrideSelection _globalRoomVisualOverrideSel;

		/// <summary>
		/// This is the second argument of GetFilteredVisualOverrides, next to the sort filter. It
		/// has exactly two values.
		/// </summary>
		public enum ESourceListType
		{
			Global,
			Room
		}

		/// <summary>
		/// Index is the only property; every other member is a public field, so a row's state is
		/// set by direct assignment.
		/// </summary>
		public class CustomisationItemData : ScrollViewItem.IData
		{
			public int Index { get; set; }

			public string Name;

			public AssetReferenceAtlasedSprite IconSprite;

			public int Cost;

			public int Kudosh;

			public bool isModItem;

			public FloorAreaVisualOverrideDefinition Definition;

			/// <summary>
			/// There are two separate RoomDefinition references: one for the current room and one
			/// for the only room the entry applies to.
			/// </summary>
			public RoomDefinition CurrentRoomDefinition;

			public RoomDefinition OnlyInRoomDefinition;

			public ECustomisationType CustomisationType;

			public bool IsFavourite;

			public bool IsDisabled;

			public bool IsUnlocked;

			public bool CanAfford;

			public bool IsSelected;

			public bool IsAppliedToAll;

			public bool IsPreviewSelected;
		}
	}

	/// <summary>
	/// A TooltipAnimated subclass whose Set takes one CustomisationItemData row from the menu. The
	/// placement-restriction and cannot-afford sections each have a root object with its own
	/// divider object.
	/// </summary>
	public class TooltipCustomisationsList : TooltipAnimated
	{
		public void Set(RoomCustomisationMenu.CustomisationItemData data)
		{
		}

		public override void Close()
		{
		}

		public TooltipCustomisationsList()
		{
		}

		[SerializeField]
		private TMP_Text TextTitle;

		[SerializeField]
		private GameObject RootCanOnlyBePlacedInDivider;

		[SerializeField]
		private GameObject RootCanOnlyBePlacedIn;

		[SerializeField]
		private TMP_Text TextCanOnlyBePlacedIn;

		[SerializeField]
		private Image IconCanOnlyBePlacedIn;

		[SerializeField]
		private GameObject RootCannotAffordDivider;

		[SerializeField]
		private GameObject RootCannotAfford;

		/// <summary>
		/// Typed as ScrollViewItem.IData rather than CustomisationItemData, matching the interface
		/// the menu's scroll-view hooks use.
		/// </summary>
		private ScrollViewItem.IData _data;

		/// <summary>
		/// A separate handle for the placement-restriction icon's sprite load, kept apart from the
		/// menu's own icon handle.
		/// </summary>
		private SpriteAsyncOperationHandle _iconCanOnlyBePlacedInOperationHandle;
	}
}
