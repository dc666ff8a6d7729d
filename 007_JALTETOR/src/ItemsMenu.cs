/*
 * Defines ItemsMenu, a build-mode item menu that derives from HubMenuPlacement, holds filters,
 * panels and prompts assigned in the Unity inspector, and nests ItemData as the payload for each
 * scroll view row. Every method body here is empty or returns its type's default. Every overridden
 * property returns false, null or the enum's default. No calls pass between the members, and the
 * fields are the only state they share. None of the overrides call base, so the base class
 * versions of those members do not run for an ItemsMenu instance.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
	public class ItemsMenu : HubMenuPlacement
	{
		/// <summary>
		/// SerializeField lets Unity serialize these private references, so they keep the values
		/// set on the scene object or prefab.
		/// </summary>
		[SerializeField] private ItemsListFilter		_filterRecommended;
		[SerializeField] private ItemsListFilter		_filterCorridor;
		[SerializeField] private ItemsListFilter		_filterFavorites;
		[SerializeField] private Transform				_rootEmptyFavorites;
		[SerializeField] private GameObject				_panelFilterEditorOnly;
		[SerializeField] private GameObject				_panelCustomisationSwatchMenu;
		/// <summary>
		/// Prompt data types nested in HubMenuInputPrompt, serialized with the other inspector
		/// references.
		/// </summary>
		[SerializeField] private HubMenuInputPrompt.PromptData	_completeBuildPrompt;
		[SerializeField] private HubMenuInputPrompt.PromptData	_holdForCustomisationSwatchPrompt;
		[SerializeField] private Transform				_rootCloseButton;
		[SerializeField] private LocalisedString		_locCorridorItems;
		[SerializeField] private ItemsListFilter		_interiorFilter;

		private List<GameItemDefinition>				_sorted;
		/// <summary>
		/// Has no initializer, so it stays null until something assigns it.
		/// </summary>
		private Dictionary<int, int> 					_customisationSwatchIndexesByItemDefinition;
		private CampusState 							_campusState;
		private bool 									_skipNextCancelPrompt;
		private bool									_isOpenSwatchMenuDown;
		private float									_timeOpenSwatchMenuIsDown;
		private int										_currentItemVariantCount;
		private HubMenuListSortFilter					_tempSortFilter;
		private float									_timeFavouritesButtonIsDown;
		private bool									_favouritesButtonDown;
		private bool									_itemCancelledThisFrame;
		/// <summary>
		/// The only field with an initializer. The list starts empty with room for 256 entries
		/// before it must grow. Being readonly, the reference cannot be replaced, but the contents
		/// can change.
		/// </summary>
		private readonly List<GameItemDefinition>		_avalibleItems = new List<GameItemDefinition>( 256 );

		/// <summary>
		/// Each of these expression-bodied overrides returns a constant: false for the bools, the
		/// zero-valued member for the enum, and null for the two reference-typed properties.
		/// </summary>
		public override HubMenuUI.ESubMenu				Type								=> default;
		public ItemsListFilter							InteriorFilter						=> null;
		protected override string						ScrollViewItemTag					=> null;
		public override bool							ShouldCloseOnCloseInput				=> default;
		protected override bool							UsesBuildingTools					=> default;
		protected override bool							UsesPlacementTools					=> default;
		protected override bool							UsesRoomPlacement					=> default;
		protected override bool							IsFavouriteFilterSelected			=> default;

		/// <summary>
		/// Unity calls Awake once when the object loads. This empty override replaces the base
		/// version without calling base.Awake, so no base setup runs.
		/// </summary>
		protected override void Awake()
		{
		}

		public override void OpenMenu()
		{
		}

		/// <summary>
		/// The [Optional] attribute lets C# callers leave out requestFrom, which then receives the
		/// parameter type's default.
		/// </summary>
		public override void CloseMenu( [Optional] IHUDElement requestFrom )
		{
		}

		/// <summary>
		/// Returns false for every element, including null.
		/// </summary>
		public override bool IgnoreCloseRequestFrom( IHUDElement element )
		{
			return default;
		}

		/// <summary>
		/// Returns false for every id without doing any lookup.
		/// </summary>
		public bool SelectMenuItemByDefinition( long id )
		{
			return default;
		}

		/// <summary>
		/// Returns 0 for any definition, including null.
		/// </summary>
		public int GetCurrentSwatchIndexForGameItemDefinition( GameItemDefinition gameItemDefinition )
		{
			return default;
		}

		/// <summary>
		/// RegisterEvents and UnregisterEvents both have empty bodies, so neither one subscribes or
		/// unsubscribes the handlers below.
		/// </summary>
		protected override void RegisterEvents()
		{
		}

		protected override void UnregisterEvents()
		{
		}

		private void OnItemCreate( BuildEvents.Build.GameItem.Create e )
		{
		}

		private void OnGameItemDestroyed( BuildEvents.Build.GameItem.Destroy e )
		{
		}

		private void OnItemCancel( BuildEvents.Cursor.ItemPlacementCancelled e )
		{
		}

		private void OnBuildComplete( BuildEvents.Build.CompleteBuild e )
		{
		}

		private void OnBuildCancel( BuildEvents.Build.CancelBuild e )
		{
		}

		private void OnCustomisationSwatchIndexChange( BuildEvents.Build.GameItem.CustomisationSwatchIndexChange e )
		{
		}

		protected override bool ShouldSetDefaultCategoryOnOpen()
		{
			return default;
		}

		public override void SelectCategory( UITab categoryTab )
		{
		}

		public override void SelectFilter( UITab filterTab )
		{
		}

		protected override void OnSortFilterChanged()
		{
		}

		private FloorAreaInstance GetSelectedFloorArea()
		{
			return default;
		}
    
		protected override void UpdateFilterVisibility()
		{
		}

		protected override void ShowHideSidebarTabs( HubMenuListSortFilter sortFilter ) { }

		private void GetItemList( HubMenuListSortFilter sortFilter, List<GameItemDefinition> items )
		{
		}

		private bool FilterHasValidItems ( HubMenuListSortFilter sortFilter )
		{
			return default;
		}

		protected override void RebuildItemsAndRefreshData( HubMenuListSortFilter sortFilter )
		{
		}
		
		protected override void RefreshData( HubMenuListSortFilter sortFilter )
		{
		}

		private bool CanBePlacedInRoom(GameItemDefinition item, FloorAreaInstance selectedFloorArea)
		{
			return default;
		}

		protected override void RefreshPlacementToolsButtons() { }
		
		protected override void OnPlacementToolsButtonNormal() { }
		
		protected override void OnPlacementToolsButtonFree()
		{
		}

		protected override void OnCursorModeChange( BuildEvents.CursorMode.CursorModeChange e ) { }
		
		private void SetItemFreePlacement( bool bSet )
		{
		}

		/// <summary>
		/// Being static, it reads no instance state. It returns 0 for every input, so all
		/// definitions get the same order value.
		/// </summary>
		private static int GetItemOrder( Metagame metagame, GameItemDefinition definition, RequiredItem[] requiredItems, GameItemList[] recommendedItems, bool recommendedSelected )
		{
			return default;
		}
		
		protected override void OnItemClicked( ScrollViewItem.IData dataIn )
		{
		}

		protected override void OnItemSecondaryClicked( ScrollViewItem.IData dataIn ) { }

		public override void SetFocus( UINavigationFocus focus )
		{
		}

		private void SetCurrentItemVariantCount( int count )
		{
		}

		/// <summary>
		/// Static with an empty body. As with CloseMenu, callers may omit targetFloorArea because
		/// of [Optional].
		/// </summary>
		private static void SelectItem( GameItemDefinition definition, int customisationSwatchIndex, [Optional] FloorAreaInstance targetFloorArea )
		{
		}

		protected override void OnBuildCompletableChanged( bool canCompleteBuild ) { }
		
		protected override void OnBuildCompletableChangedDelayed( bool canCompleteBuild )
		{
		}

		/// <summary>
		/// Update and UpdateInput are both empty, so the menu does no per-frame work or input
		/// polling of its own.
		/// </summary>
		protected override void Update()
		{
		}

		public override void UpdateInput()
		{
		}

		/// <summary>
		/// Returns null for every definition.
		/// </summary>
		public PingComponent GetPingComponentForGameItemDefinition( GameItemDefinition definition )
		{
			return default;
		}

		private void OverrideWorldCursor( IGameEvent place )
		{
		}

		private void SaveOnPickup( IGameEvent pickup )
		{	
		}

		private void RefreshItemMenuFocus()
		{
		}

		protected override void RestoreWorldCursor() { }

		/// <summary>
		/// A plain data holder for one scroll view row. Index is its only property. The rest are
		/// public fields that start at false, zero or null until assigned.
		/// </summary>
		public class ItemData : ScrollViewItem.IData
		{
			public int							Index { get; set; }
			public bool							IsModIcon;
			public string						Name;
			public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite		Icon;
			public UnityEngine.AddressableAssets.AssetReferenceSprite				EditorFallbackIcon;
			public int							Cost;
			public int							Kudosh;
			public bool							ShowAsRequiredItem;
			public bool							HasBeenPlaced;
			public bool							IsFavourite;
			public bool							IsFavoriteLocked;
			public GameItemDefinition			Definition;
			public bool							IsUnlocked;
			public bool							IsLockedBehindChallenges;
			public bool							CanAfford;
			public bool							IsSelected;
			public bool							IsCustomisable;
			public List<GameItemVariationDefinition> Variations;
			public int							CustomisationSwatchIndex;
			public GameObject					PanelCustomisationSwatchMenu;
			public bool							IsPinging;
			public ItemsListFilterBase			Hyperlink;

			/// <summary>
			/// Virtual, so a subclass can supply an icon. Here it returns null whatever Icon or
			/// EditorFallbackIcon hold.
			/// </summary>
			public virtual UnityEngine.AddressableAssets.AssetReferenceT<UnityEngine.Sprite> GetIcon()
			{
				return null;
			}
		}
	}
}
