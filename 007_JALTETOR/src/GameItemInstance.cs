using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using JALTETOR.BuildEvents.Build.GameItem;
using JALTETOR.StaffJobEvents.Item;
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Grid;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Assertions;
using UnityEngine.ResourceManagement.AsyncOperations;
using Random = UnityEngine.Random;
using Transform = UnityEngine.Transform;

namespace JALTETOR;

public partial class GameItemInstance : ManagedEntity, IDisplayDebugInfo, IActivityOwner, INodeSearchHost, IStatusIconEmitter
{
	// Properties
	public string DisplayName => Definition.Name;
	public GameItemDefinition Definition { get; private set; }
	public GameObject GameObject { get; private set; }
	public Transform GameObjectTransform { get; private set; }
	public FloorAreaInstance FloorArea { get; private set; }
	public GameItemVisual Visual { get; private set; }
	public bool IsValid { get; private set; }
	public string InvalidReasonDisplay { get; private set; }
	public bool IsLockedBySocialGroup
	{
		get => _isLockedBySocialGroup;
		private set
		{
			if (value != _isLockedBySocialGroup)
			{
				_isLockedBySocialGroup = value;
			}
		}
	}
	public bool IsRegistered { get; private set; }
	public bool AreActivitiesAndInteractionsRegistered { get; private set; }
	public bool AddedToWorld { get; private set; }
	public bool IsPurchasable { get; set; }
	public bool HasBeenPurchased { get; set; }
	public bool LockToParentBase { get; private set; }
	public EPlotLayer PlotLayerCreatedIn { get; set; }
	public bool SelectableEver
	{
		get => _selectableEver;
		set => _selectableEver = value;
	}
	public bool SelectableRequired
	{
		get => _selectableRequired;
		set => _selectableRequired = value;
	}
	public bool IsExcludedFromScenarios { get; set; }
	public bool IsExcludedFromSaves { get; set; }
	public bool IsExcludedFromCloning { get; set; }
	public bool IsCampusEventProp { get; set; }
	public bool IsExcludedFromReachabilityChecks { get; }

	/// <summary>
	/// The item bounds, which encompass all children relative to the parent's position. 
	/// </summary>
	public GameItemBounds Bounds { get; private set; }

	/// <summary>
	/// Update this value when changing position, while doing so the item may re-issue a rebuild of the nav mesh.
	/// 
	/// This prevents scanning the NavMeshes too much when squashing items into the same area.
	/// </summary>
	public float LastNavMeshRebuildRequestTime { get; private set; }

	public GameItemInteractions ItemInteractions { get; private set; }
	public GameItemProceduralBuilder ProceduralBuilder { get; set; }
	
	public ActivityContainer Activities { get; set; }
	
	public List<ItemValidator> DynamicValidators { get; private set; }
	
	public bool IgnoreItemValidation { get; set; }

	// Properties (Set)
	public bool ItemIsOnUnbuildableArea
	{
		get => _itemIsOnUnbuildableArea;
		set => _itemIsOnUnbuildableArea = value;
	}
	public bool AddedToItemMap { get; set; }
	public bool IsNavWaypointItem { get; private set; }
	// Properties (Accessors)
	public TagInteractionTable InteractionTable => Definition.Interactions;
	public Vector3 LocalPosition
	{
		get => _localPosition;
		set => _localPosition = value;
	}
	public Vector3 Position => WorldPosition;
	public Vector3 GetPosition() => Position;
	public Vector3 WorldPosition
	{
		get => _worldPosition;
		set => _worldPosition = value;
	}
	public float LocalRotation
	{
		get => _localRotation;
		set => _localRotation = value;
	}
	public float WorldRotation => _localRotation;
	public GridDirection GridRotation { get; private set; }
	public GameItemInstance ParentItem { get; private set; }
	public ECollisionLayer CollisionLayer => FloorArea ? FloorArea.GetCollisionLayer(this) : ECollisionLayer.MiddleLayer; 

	/// <summary>
	/// An item refers to itself as its upgrade level 0.
	/// </summary>
	public int UpgradeLevel { get; private set; }
	public int CustomisationSwatchIndex { get; private set; }

	public int Cost => Definition.RealPrice;
	public float Prestige => Definition.Prestige;
	public AssetReferenceAtlasedSprite Icon => Definition.Icon;
	public GameObject Prefab => Definition.Prefab;

	public AssetReferenceT<GameObject> PrefabReference => Definition.PrefabReference;
	
	// Fields
	public List<GridBounds> AddedToItemMapBounds;
	public bool LoadedFromScenario;
	
	/// <summary>
	/// Can be deduced by ItemIsOnUnbuildableArea
	/// </summary>
	private bool _itemIsOnUnbuildableArea;
	
	private bool _selectableRequired;
	
	/// <summary>
	/// For items that may be attached to a social group, at some point during their lifetime
	/// this is locked in place. When we query whether an item is locked or not, we use this
	/// backing field instead, so it is updated only when added to a social group.
	/// </summary>
	private bool _isLockedBySocialGroup;
	
	private bool _selectableEver;
	public bool CreatedProxyComponents;
	
	public Action OnAddToWorld;
	public Action OnRemoveFromWorld;

	private Vector3 _localPosition;
	private Vector3 _worldPosition;
	private float _localRotation;
	
	public GameItemAnimationEvents AnimationEvents;
	public bool _bEditModeOn;

	public readonly List<GameItemInstance> ChildrenItems = new List<GameItemInstance>();

	private AsyncOperationHandle<GameObject> _visualsPrefabOperation;
	private List<AsyncOperationHandle<GameObject>> _variantionsOperations = new List<AsyncOperationHandle<GameObject>>();
	private AsyncOperationHandle<GameObject> _customizationOperation;
	private List<AsyncOperationHandle> _modOperations = new List<AsyncOperationHandle>();
	
	private BELLENOList<GameItemInstance> _itemListCache = new BELLENOList<GameItemInstance>();
	public Action<Entity> OnSocialGroupAdd;
	public Action<Entity> OnSocialGroupRemove;
	public Action<bool> OnItemUseRefresh;
	// Functions
	public void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }

	private void CommonConstructor(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, InteractionSaveData[] interactions = null)
	{
		Definition = definition;
		
		UpgradeLevel = 0;
		
		CustomisationSwatchIndex = customisationSwatchIndex ?? 0;
		
		AddedToItemMapBounds = new List<GridBounds>();
		DynamicValidators = new List<ItemValidator>();
		Bounds = new GameItemBounds(this);

		LocalPosition = localPosition;
		if (definition.LinkedVisualisation.HasVisualisation)
		{
			ItemModConfig config = ItemModController.GetModConfig(definition.ModData);
			if (config.linkedVisualisationsConfigs.ContainsKey(definition.ID))
			{
				config.linkedVisualisationsConfigs[definition.ID].isDirty = true;
			}
		}
		// Set up the floor - Do this before the item spawns any model to avoid weirdness when assigning 
		// the layers in SetFloorArea
		SetFloorArea(floorArea, !(floorArea is RootAreaInstance), createChildItems);

		LocalRotation = rotation;

		LastNavMeshRebuildRequestTime = -999.0f;

		if (ManagedEntities.Entities.TryGetValue(GameObjectTransform.gameObject, out ManagedEntity e))
		{
			GameLogger.Error(ELogType.GameProperties, $"MANAGEDENTITIES HAS ITEM ALREADY MARKED {e.DebugString}");
		}

		ManagedEntities.Entities[GameObjectTransform.gameObject] = this;

		IsNavWaypointItem = Definition.VariantDefinitionsGroup.HasAnyProperty(EVariantType.NavigationDot);
		
		foreach(InteractionSaveData interactionData in interactions ?? Array.Empty<InteractionSaveData>())
		{
			if (interactionData.RestorationPositionSubAssetType == EObjectType.Undefined || interactionData.InteractionLocatorIndex == -1)
			{
				continue;
			}
			
			var restoreSubAsset = GetDatabase().GetAsset<GameItemDefinition>(interactionData.InteractionLocatorReference.RestorationID);
			int index = restoreSubAsset.Interactions.DoorLinkInteractions.ListSubAssets.IndexOf(interactionData.InteractionLocatorReference);

			restoreSubAsset.Interactions.DoorLinkInteractions.ListSubAssets[index].PairedFromSavedItem = this;
		}

		if (createActivities)
		{
			ActivityContainer container = new ActivityContainer();
			DataUtils.ForEachData(Definition.InteractionSets, delegate(ActivitySetup.Definition data)
			{
				ActivitySetup activitySetup = ActivitySetup.Create(in data);
				if (activitySetup != null)
				{
					container.TryAdd(this, activitySetup);
				}
			});
			Activities = container;
		}

		ProceduralBuilder = null;
	}

	public GameItemInstance(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
	{
		CommonConstructor(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions);
		CreateName();
	}

	
	protected override string CreateName()
	{
		string namePostfix = Definition.InternalName;
		DynamicEDBScope scope = UpgradeVariantIndex >= 0 && UpgradeVariantIndex < Definition.Upgrades.Length ? Definition.Upgrades[UpgradeVariantIndex]
			: ItemState < Definition.Upgrades.Length ? Definition.Upgrades[ItemState]
			: null;
		
		var dynamicEDBScopeName = scope as GameItemUpgradeDefinition;
		if (dynamicEDBScopeName != null)
		{
			if (ItemState >= 0 && ItemState < Definition.Upgrades.Length)
			{
				GameItemUpgradeDefinition upgrade = Definition.Upgrades[ItemState];
				if (Definition != upgrade)
				{
					namePostfix = Definition.InternalNameUpgrades[ItemState];
				}
			}
		}

		DebugName = $"{Definition.InternalName} - {namePostfix}";
		return DebugName;
	}
	
	/// <summary>
	/// Only to be used when loading a save, because the item list will contain the items in the order of indicies
	/// </summary>
	/// <param name="childItem"></param>
	/// <param name="parentTransform"></param>
	/// <param name="bIsSelectable"></param>
	public void AddChildItem(GameItemInstance childItem, Transform parentTransform, bool bIsSelectable)
	{
		if (!childItem.IsValid)
		{
			UnityEngine.Debug.LogWarning($"Item [{childItem.DebugName}] is not valid, but trying to instatiate. Did you assign an Environment Chunk to a non actual environment tile?");
		}
		if (_itemListCache.TryAdd(childItem)) return;

		// Items spawned by an activity would always report this error
		UnityEngine.Debug.LogWarning(this.DebugName+ " child mismatch: ChildItem "+ childItem.DebugName+ " was not able to be added");
	}
	
	/// <summary>
	/// Used when loading a save, the item will be in sync with the ChildData order
	/// </summary>
	/// <param name="childItem"></param>
	public void AddChildItemEntity(GameItemInstance childItem)
	{
		if (!childItem.CreatedProxyComponents)
		{
			UnityEngine.Debug.LogWarning($"Proxy components not created for child item {childItem.DebugName} of {DebugName}.\nAdding to world later.");
		}

		EntityEntity.ItemsChildren.Add(childItem.EntityEntity);
	}
	
	/// <summary>
	/// Worker only - used on creating items from a saved level to restore the structure
	/// </summary>
	/// <param name="childItem"></param>
	/// <param name="childIndex"></param>
	public void RestoreChildFromSave(GameItemInstance childItem, int childIndex)
	{
		childItem.ParentItem = this;
		_itemListCache.Insert(childIndex, childItem);
		this.EntityEntity.ItemsChildren.Insert(childIndex, childItem.EntityEntity);
	}

	public void RemoveChildItem(GameItemInstance childItem)
	{
		if (childItem == null)
		{
			return;
		}

		if (_itemListCache.Remove(childItem))
		{
			RemoveChildItemEntity(childItem);
			return;
		}

		UnityEngine.Debug.LogWarning(DebugName + " child mismatch: Removing ChildItem " + childItem.DebugName + ", but it could not be found, current local child items are:\n" + _itemListCache.Serialise(delegate(GameItemInstance item)
		{
			return item.DebugName;
		}));
	}
	
	private void RemoveChildItemEntity(GameItemInstance childItem)
	{
		EntityEntity.ItemsChildren.Remove(childItem.EntityEntity);
	}

	
	/// <summary>
	/// Create an Entity for this GameItem. Some items need to create an entity without creating any proxy components.
	/// </summary>
	/// <param name="createProxyComponents">Will create regular instance data / components for the item and all its children items</param>
	public virtual void CreateEntity(bool createProxyComponents = true)
	{
		if (EntityEntity.IsNull)
		{
			Game.Instance.SimulationManager.CreateItemEntity(this, createProxyComponents);
		}
		else if (createProxyComponents && !CreatedProxyComponents)
		{
			CreatedProxyComponents = true;
			Game.Instance.SimulationManager.CreateItemInstances(this, this.EntityEntity); 
			OnAddToWorld?.Invoke();
			OnAddToWorld = null;
		}
	}
	
	/// <summary>
	/// Used in visual level restoration to establish item to item parent-child links before spawning interaction
	/// instances.
	/// </summary>
	public void SetChildItemInteractionParentLink()
	{
		if (Definition.Interactions != null)
		{
			foreach (EDBItemInstanceChildInteractions itemInstanceChildInteractions in Definition.Interactions.ItemParentLinkInteractions)
			{
				foreach (InteractionInstance interactionInstance in Interactions.ListByIndex(itemInstanceChildInteractions.ChildInteractionIndex))
				{
					foreach (InteractionLocatorData interaction in itemInstanceChildInteractions.LocatorData)
					{
						interaction.Locator.ParentItem = this;
					}
				}
			}

			return;
		}
		
		if (Definition.ServiceInteractions != null)
		{
			foreach (EDBItemInstanceChildInteractions itemInstanceChildInteractions in Definition.ServiceInteractions.ItemParentLinkInteractions)
			{
				foreach (InteractionInstance interactionInstance in Interactions.ListByIndex(itemInstanceChildInteractions.ChildInteractionIndex))
				{
					foreach (InteractionLocatorData interaction in itemInstanceChildInteractions.LocatorData)
					{
						interaction.Locator.ParentItem = this;
					}
				}
			}
		}
	}

	public virtual void Register()
	{
		if (Game.IsRouteRunner)
		{
			return;
		}
		
		if(IsRegistered) 
			return;
		IsRegistered = true;
		FloorArea.AddGameItem(this);
		
		EntityEntity.FloorArea = FloorArea.StoredEntity;
		RegisterActivitiesAndInteractions();
		
		if (onRegistered == null) return;
		// Inform the UI of the registration
		onRegistered(e =>
		{
			return this != null && e
				.ItemDefinitionData == Definition
				.StoredEntity && e.GameItemIsCraftingMachine == Definition.IsCraftingMachine;
		});
	}

	public virtual void Deregister()
	{
		Deregister(false);
	}

	public void Deregister(bool doNotSuperInterrupt)
	{
		if (!IsRegistered)
			return;
		IsRegistered = false;

		DeregisterActivitiesAndInteractions();

		if (FloorArea != null)
		{
			FloorArea.RemoveGameItem(this, false);
		}
	}
	
	/// <summary>
	/// It is assumed that the Item already exists and has an EntityEntity!
	/// </summary>
	public void RegisterActivitiesAndInteractions()
	{
		if(AreActivitiesAndInteractionsRegistered) 
			return;
		AreActivitiesAndInteractionsRegistered = true;
		
		Register_Activities(Activities);
		Register_Interactions(InteractionGroups.Item);
	}

	public void DeregisterActivitiesAndInteractions()
	{
		if(!AreActivitiesAndInteractionsRegistered) 
			return;
		AreActivitiesAndInteractionsRegistered = false;
		
		if (Activities != null)
			Deregister_Activities(Activities);
		
		Deregister_Interactions(InteractionGroups.Item);
	}
	
	public void UpdateCollidable()
	{
		if (FloorArea == null)
		{
			GameLogger.Error(DebugName + " has no floor area so cannot create collider");
			return;
		}
		
		Collider collider = GameObjectTransform.GetComponent<Collider>();

		if (collider != null)
		{
			collider.enabled = Definition.HasCollision;
		}
	}
	
	public void SetForAreaEditMode(bool bEditModeOn)
	{
		if (BuildService.IsWithinBounds(GridData.BoundsToCoords(Bounds), FloorArea.GridData))
		{
			return;
		}

		_bEditModeOn = bEditModeOn;
		if ((FloorArea is ProjectsAreaInstance item) && bEditModeOn)
		{
			item.SetForEditMode(bEditModeOn);
			UpdateItemValidity();
		}
		
		if (FloorArea.Model)
		{
			FloorArea.Model.ForceNavAreaRegenerationWithNoBlockers();
		}
	}
	
	public void SyncItemPositionWithGameObject()
	{
		Vector3 localPosition = GameObjectTransform.localPosition;
		var offset = GetOffsetForFloorAreaAndLocalPosition(GameObjectTransform.parent ? GameObjectTransform.parent.parent.GetComponent<FloorAreaInstance>() : null);

		LocalPosition = localPosition + offset;
	}
	
	public void SyncItemGameObjectWithPosition()
	{
		Vector3 localPosition = LocalPosition;
		
		var offset = GetOffsetForFloorAreaAndLocalPosition(GameObjectTransform.parent ? GameObjectTransform.parent.parent.GetComponent<FloorAreaInstance>() : null);
		
		localPosition -= offset;

		GameObjectTransform.localPosition = localPosition;
	}
	
	public void SyncECTransformWithGameObjectSafe()
	{
		if (EntityEntity.IsNull)
		{
			GameLogger.Error($"{nameof(SyncECTransformWithGameObjectSafe)} called on {DebugName} when the Entity doesn't exist! (GameObject state: {GameObjectTransform.gameObject.activeInHierarchy})");
			return;
		}
		
		SyncECTransformWithGameObject();
	}

	public void SyncECTransformWithGameObject()
	{
		SyncItemPositionWithGameObject();
		
		EntityEntity.WriteComponentData(new Translation()
		{
			Value = WorldPosition,
		});

		// Move proxy components for self and child items to the new location
		foreach (GameItemInstance childItem in ItemList)
		{
			childItem.EntityEntity.WriteComponentData(new Translation()
			{
				Value = childItem.WorldPosition
			});
		}
	}

	public void SyncInteractionsECTransformsWithLocators(bool bSyncChildren = true)
	{
		if (bSyncChildren)
		{
			// Loop child items
			foreach (GameItemInstance childItem in _itemListCache)
			{
				childItem.SyncInteractionsECTransformsWithLocators(false);
			}
		}

		foreach (InteractionInstance itemInteraction in Interactions)
		{
			itemInteraction.LocatorPositionData.Invalidate(EObjectTransformChangedType.LocalTransformOnly);
		}
	}

	public override void Destroy()
	{
		Destroy(false);
	}

	public void Destroy(bool doNotSuperInterrupt)
	{
		if (GameState.GameMode == EGameMode.Run)
		{
			if(!GameObject.IsDestroyed() && GameObject.TryGetComponent(out GameItemAudioEvent audioEvents))
			{
				audioEvents.PlayDestructionAudioEvent();
			}
		}

		// Manually destroy the editor visual, as we allow persistance unless destroyed
		if (Visual != null)
		{
			DestroyVisualGameObject();
			if (!GameObjectTransform.IsDestroyed())
			{
				GameObjectTransform.SetParent(null);
				UnityEngine.Object.Destroy(GameObjectTransform.gameObject);
			}
		}

		DestroyAnimationEvents();
		DeregisterActivitiesAndInteractions();
		Deregister(doNotSuperInterrupt);

		if (EntityEntity.Exists)
		{
			GameLogger.Error($"{DebugName} still exists, it may be attempting to call destroy within itself in an inavlid order");
		}
		
		if (ItemInteractions != null && !ItemInteractions.IsNull)
		{
			GameLogger.Error($"{DebugName} ItemInteractions is not null, but the item is still being deconstructed. Ensuring destruction...");
			ItemInteractions.Destroy();
		}
		
		if (FloorArea != null && FloorArea.GetFloorAreaProperties().HasAnyProperty(EFloorAreaProperty.CleaningSet) && !FloorArea.StoredEntity.IsNull)
		{
			FloorArea.StoredEntity.GetComponent<FloorAreaDirtyDisplayComponent>().RefreshDirtyItemsDisplay();
		}
	}

	

	/// <summary>
	/// Prevents leaving instances of havoc around to be attached to non-existent animators
	/// if the item is destroyed.
	/// </summary>
	private void DestroyAnimationEvents()
	{
		if (!GameObject)
			return;

		if (AnimationEvents != null)
		{
			UnityEngine.Object.Destroy(AnimationEvents as UnityEngine.Object);
			AnimationEvents = null;
		}
	}
	
	/// <summary>
	/// In some cases floor areas may be set for items post creating their entities. 
	/// </summary>
	private void ValidateInitialPosition()
	{
		if (FloorArea != null)
		{
			if (FloorArea.Model != null)
			{
				return;
			}

			GameLogger.Warning($"{DebugName}'s floor area := {FloorArea.Name} does not have a terrain-model yet");
		}
	}

	/// <summary>
	/// Only save this state if the item is valid (in bounds, and no issues) and not excluded from saves.
	/// </summary>
	/// <returns></returns>
	public bool IsLevelSaveable()
	{
		return IsValid && !IsExcludedFromSaves;
	}
	
	public bool ShouldPerformItemValidationEver()
	{
		return !IgnoreItemValidation && ItemValidationManager.ShouldItemPerformValidation(this);
	}
	
	public bool PerformAllItemValidation(ref ItemValidationManagerResult result, Vector3 validationPosition, bool bPositionAmendingValidatorsOnly)
	{
		return ItemValidationManager.Instance == null || ItemValidationManager.Instance.TryExecuteItemValidation(this, ref result, validationPosition, bPositionAmendingValidatorsOnly);
	}

	public void GetAllValidators(ref List<ItemValidator> validators)
	{
		// dynamic validators are added directly to the EDB version
		if (DynamicValidators is { Count: > 0 })
		{
			validators.AddRange(DynamicValidators);
		}
		
		if(Definition.ItemValidators is { Count: > 0 })
		{
			// Note: We create new instances of the default templates, as there may be additional layers of data gathered when doing position amendments,
			// for example
			validators.AddRange(Definition.ItemValidators.Select(RecreateItemValidator));
		}
	}

	public void AddDynamicValidator(ItemValidator itemValidator)
	{
		DynamicValidators.Add(itemValidator);
	}
	
	public void RemoveDynamicValidator(ItemValidator itemValidator)
	{
		DynamicValidators.Remove(itemValidator);
	}

	private void CreateGameObject()
	{
		if (GameObject != null)
		{
			GameLogger.Error($"Trying to create {DebugName} more than once");
			return;
		}
		
		GameObject = new GameObject(DebugName);
		GameObjectTransform = GameObject.transform;
		GameObjectTransform.SetParent(GetFloorAreaTransform());

		Visual = GameObject.AddComponent<GameItemVisual>();
		Visual.Item = this;
	}

	/// <summary>
	/// Returns the prefab to spawn for this item, after prioritising any customisations and/or upgrade variations.
	///
	/// An item can only have EITHER an upgrade OR a customisation, the editor should not allow
	/// both to be defined.
	/// </summary>
	/// <returns></returns>
	private AssetReferenceT<GameObject> GetVisualGameObjectReference()
	{
		AssetReferenceT<GameObject> reference;
		if (TryGetCustomizationGameObjectReference(out reference))
		{
			return reference;
		}

		return PrefabReference;
	}

	/// <summary>
	/// Loads the prefab that defines the visual state of this item. 
	/// </summary>
	private void CreateVisualGameObject()
	{
		var currentlyLoadingOperation = _visualsPrefabOperation;

		var visualGameObjectReference = GetVisualGameObjectReference();
		
		if (currentlyLoadingOperation.IsValid() && currentlyLoadingOperation.IsDone)
		{
			OnVisualInstantiated(currentlyLoadingOperation.Result);
		}
		else
		{
			ReleaseOperationHandle(currentlyLoadingOperation);
			_visualsPrefabOperation = visualGameObjectReference.InstantiateAsync();
			_visualsPrefabOperation.SetDebugName($"{DebugName}_{nameof(CreateVisualGameObject)}_{nameof(_visualsPrefabOperation)}");
			_visualsPrefabOperation.Completed += OnVisualPrefabSpawned;
		}
	}

	/// <summary>
	/// A spawned visual prefab becomes this item's visual; a null result is logged.
	/// </summary>
	private void OnVisualPrefabSpawned(AsyncOperationHandle<GameObject> handle)
	{
		if (handle.Result == null)
		{
			GameLogger.Error(ELogType.Addressables, $"Spawned prefab is null for [{DebugName}]");
		}
		else
		{
			Assert.IsNotNull(handle.Result, $"Spawned prefab() was null for [{DebugName}]");
			handle.Result.name = DebugName;
			OnVisualInstantiated(handle.Result);
		}
	}


	/// <summary>
	/// Loads a prefab at runtime, and creates it as the visual presentation of this game item. This
	/// is only for use with the RouteRunner, and has no effect on EntityComponents or associated
	/// game logic.
	/// </summary>
	/// <param name="reference"></param>
	public void OverrideVisualGameObject(AssetReferenceT<GameObject> reference)
	{
		DeregisterActivitiesAndInteractions();
		
		DestroyVisualGameObject();

		if (Activities != null && !Activities.IsEmpty)
		{
			ActivityContainer container = new ActivityContainer();

			DataUtils.ForEachData(Definition.InteractionSets,delegate(ActivitySetup.Definition data)
			{
				ActivitySetup activitySetup = ActivitySetup.Create(in data);
				if (activitySetup != null)
				{
					container.TryAdd(this, activitySetup);
				}
			});

			Activities = container;
			
			// If none created, destroy the container
			if (Activities.IsEmpty)
			{
				Activities.Destroy();
				Activities = null;
			}
		}
		
		RegisterActivitiesAndInteractions();
		ReleaseOperationHandle(_visualsPrefabOperation);
		_visualsPrefabOperation = reference.InstantiateAsync();
		_visualsPrefabOperation.Completed += handle =>
		{
			OnVisualPrefabSpawned(handle);
			if (handle.Result != null)
				Visual.GameObject.SetActive(true);
		};
	}

	/// <summary>
	/// Load the interaction data now that the visual been instantiated.
	/// </summary>
	/// <param name="visual"></param>
	private void LoadInteractionData(GameObject visual)
	{
		if (ItemInteractions != null)
		{
			GameLogger.Error(
				$"{DebugName} is loading an upgrade, and already has an item interaction object. This suggests the old one was not destroyed correctly.");
			UnityEngine.Object.Destroy(ItemInteractions);
		}
		
		TagInteractionTable interactionTable = InteractionTable;
		if (interactionTable != null)
		{
			GameItemInteractions childInteractions;

			if (interactionTable.Source == null)
			{
				childInteractions = visual.AddComponent<GameItemInteractions>();
			}
			else if (CachedInteractionsByParentUpgrades.TryGetValue(interactionTable.Source, out childInteractions))
			{
				childInteractions.gameObject.SetActive(false);	
			}
			else
			{
				#if UNITY_EDITOR
				if (!UnityEngine.Application.isPlaying)
					UnityEngine.Debug.LogError($"No interactions for {DebugName}::{Definition.InternalNameUpgrades[ItemState]}");
				#endif
				return;
			}
			
			ItemInteractions = childInteractions;
			
			if (!CreatedProxyComponents && ItemInteractions != null)
			{
				CachedInteractionsByParentUpgrades[interactionTable.Source] = ItemInteractions;
			}
		}
	}
	
	/// <summary>
	/// There are two types of season variations.
	/// 1. Per the SeasonDatabase: if the tag filters match, then turn on that emissive object for the season
	/// 2. For plant items like benches and tables, we need to randomise the variation index
	///
	/// The Model of the item is grabbed and looped over for particle systems
	/// </summary>
	/// <param name="gameItemVariationDatabase"></param>
	/// <param name="visualGameObject"></param>
	/// <param name="allowAdditionalVariations"></param>
	private void TryLoadSeasonVariation(GameItemVariationDatabase gameItemVariationDatabase, GameObject visualGameObject, out bool allowAdditionalVariations)
	{
		allowAdditionalVariations = true;
		if (!DataUtils.IsValid(gameItemVariationDatabase)) return;

		int modelIndex = DataUtils.IsValid(Definition.VariantDefinitionsGroup) ? Definition.VariantDefinitionsGroup.GetProperty(EVariantType.Model).Asset : 0;
		if (modelIndex >= gameItemVariationDatabase.GetModelsCount())
		{
			if (GameProperties.GameProperties.Debug)
			{
				UnityEngine.Debug.LogWarning("Invalid seasonal model asset "+ DebugName+ "\n| Index: #"+ modelIndex+ ": iterating through other options to see if another defined object is defined in seasonal database, and being overriden");
			}

			modelIndex = 0;
		}
		
		if (gameItemVariationDatabase.GetModelsCount() > modelIndex)
		{
			int variationState = 0;
			var optionalModels = gameItemVariationDatabase.GetOptionalModels(this); 
			if(optionalModels.Count > 0)
			{
				int optionalModelCount = Mathf.Min(gameItemVariationDatabase.GetModelsCount(), optionalModels.Count);
				for (int j = 0; j < optionalModelCount; j++)
				{
					if (optionalModels[j] == null)
					{
						continue;
					}

					optionalModels[j].SetActive(true);
					optionalModels[j].ReadComponent<ParticlesSyncComponent>()?.StopAll();
				}

				foreach (GameObject optionalModel in optionalModels)
				{
					if (optionalModel == null)
					{
						continue;
					}

					// TryGetComponent -> in case they have particles
					if (optionalModel.TryGetComponent(out EditorCullingScriptingSettings editorCullingSetting))
					{
						editorCullingSetting.SetParticleStates(true);
						variationState = editorCullingSetting.VariantState;
						allowAdditionalVariations = false;
					}
				}
				
				StateManager.Add(Definition, variationState);
			}
		}
	}
	
	/// <summary>
	/// Applies a mod JSON config to the visual GameObject. For use in the ItemVisualiser.
	/// 
	/// Does not instantiate a prefab.
	///
	/// Does not support searching for child objects.
	///
	/// Short comings to be aware of: If the item has a state that disables a certain component, but this is
	/// enabled by the mod asset config or vice versa, then the item will visually enable/disable them after updating the upgrade,
	/// as the ItemInteractions component will enable/disable the components after reading the EDB state.
	/// </summary>
	/// <param name="visualGameObject"></param>
	/// <param name="modConfig"></param>
	/// <param name="variantType"></param>
	/// <param name="isFromPrefabPool"> Is coming from prefab pool - right now used for the creation of icons to prevent creating duplicated material from mods </param>
	public void ApplyModConfigToVisual(GameObject visualGameObject, ItemModConfig modConfig, EVariantType variantType = EVariantType.None, bool isFromPrefabPool = false)
	{
		HelperService.ApplyModConfigToVisual(visualGameObject.transform, modConfig, ItemState, ref _modOperations, variantType, isFromPrefabPool, this);
	}
	
	/// <summary>
	/// To be called when the asset is loaded.
	/// </summary>
	private void OnVisualInstantiated(GameObject visualGameObject)
	{
		bool isOutsideSharedVisuals = visualGameObject.transform.root.gameObject != Game.Instance.RunsSharedVisuals;

		ItemModConfig itemModConfig = ItemModController.GetModConfig(Definition.ModData);
		
		Visual.SetVisualObject(visualGameObject, itemModConfig);
		
		GameObjectTransform.parent = Game.Instance.RunsSharedVisuals.transform;
		
		LoadInteractionData(visualGameObject);
		
		TryLoadSeasonVariation(GameItemVariationDatabase.Get(Definition.ModData), visualGameObject, out _);
		
		ApplyModConfigToVisual(visualGameObject, itemModConfig, ModConfigExtensions.GetVariantType(Definition.InternalName));
		
		if (Definition.IsDoor)
		{
			Visual.TriggerDoorCollisionHit.SetupDoorTriggerVolume(visualGameObject);
			Transform transform = visualGameObject.transform.Find("Culling Content/Visual Root/GameObject Culling Base/TriggerVolume");
			
			if (Visual.IsMainPrefabOperationNull && transform != null)
			{
				UnityEngine.Object.Destroy(transform.gameObject);
				return;
			}

			Transform componentInChildren = visualGameObject.GetComponentInChildren<Animator>().transform;

			Visual.TriggerDoorCollisionHit.SetupDoorHitVolume(visualGameObject.transform.Find("Culling Content/Visual Root/Hit"), componentInChildren);

			if (transform != null)
			{
				if (isOutsideSharedVisuals)
				{
					Visual.TriggerCollider = transform;
					Visual.IsCollidableAllowed = true;
					transform.transform.localPosition = new Vector3(-Bounds.Size.x * 0.5f + 0.1f, transform.transform.localPosition.y, 0f);
					transform.gameObject.tag = GameLayers.LayerToTag(GameLayers.GameObjectVisual);
					transform.gameObject.layer = GameLayers.GameObjectVisual;
					Visual.DoorController = transform.parent.GetComponent<Animator>();
					Visual.FoldController = transform.parent.GetComponent<FadeFoldController>();
				}
				else
				{
					UnityEngine.Object.Destroy(transform.gameObject);
				}
			}

			GameItemAudioEvent component = visualGameObject.GetComponentInChildren<GameItemAudioEvent>();
			if (component != null && isOutsideSharedVisuals)
			{
				component.SetParentItem(this);
				if (Visual.DoorController != null)
				{
					component.SetDoorController(Visual.DoorController);
				}
			}
		}
		
		if (Visual.IsMainPrefabOperationNull)
		{
			UnityEngine.Debug.LogWarning( DebugName+ " is returning early as the main prefeb operation came back null");
			return;
		}
		AnimationEvents = BuilderService.CreateAnimationEvents(EntityEntity, Visual.MainPrefabAnimator);
	}

	private int GetRandomVariationIndex(int numVariants)
	{
		float Min = 1f;
		float Max = Random.Range(20, 50 + 1);
		Max /= 100;
		Max *= numVariants + Min;
		
		return (int)Max;
	}
	
	/// <summary>
	/// Addressable load is not synchronous.
	/// </summary>
	private void DestroyVisualGameObject()
	{
		Visual.Destroy();
	}

	public void CreateProceduralBuilder()
	{
		if (ProceduralBuilder == null)
		{
			ProceduralBuilder = new GameItemProceduralBuilder();
			ProceduralBuilder.Visual = Visual;
		}
		else GameLogger.Error($"Trying to re-create procedural builder for {DebugName}");
	}
	
	public void CreateProceduralBuilder(Vector3 worldPositionA, Vector3 worldPositionB)
	{
		CreateProceduralBuilder();
		ProceduralBuilder.WaypointPositionA = worldPositionA;
		ProceduralBuilder.WaypointPositionB = worldPositionB;
	}
	
	public void SetCustomisationSwatchIndex(int customisationSwatchIndex, bool loadInteractions = false)
	{
		Visual.CustomisationSwatchIndex = CustomisationSwatchIndex = customisationSwatchIndex;
		if (loadInteractions)
		{
			LoadInteractionData(Visual.GameObject);
		}
	}
	
	/// <summary>
	/// Notes on CustomisablePrefabs
	///
	/// These exist primarily for a 'plug and play' system of visual hiding/unhiding per item, and allow
	/// a customised item to be re-instantiated from the cache.
	/// </summary>
	/// <param name="reference"></param>
	/// <returns></returns>
	private bool TryGetCustomizationGameObjectReference(out AssetReferenceT<GameObject> reference)
	{
		int customisationSwatchIndex = CustomisationSwatchIndex;
		GameItemDefinition.CustomisationPaletteDefinition palette = Definition.Customisation.Palette;
		AssetReferenceT<GameObject> assetReferenceT;
		if (palette != null && customisationSwatchIndex < palette.PaletteList.Count && Definition.Customisation.Palette.PaletteList[customisationSwatchIndex] != null)
		{
			if (Definition.Customisation.UsePrefabInheritance)
			{
				assetReferenceT = Definition.Customisation.Palette.PaletteList[customisationSwatchIndex].CustomisablePrefab;
			}
			else
			{
				if (!Definition.Customisation.Palette.PaletteList[customisationSwatchIndex].ContainsGameObjectProps || Definition.Customisation.Palette.PaletteList[customisationSwatchIndex].Prop == null)
				{
					throw new Exception("Customisable items are not using prefab inheritance must have a palette list with a specified prefab.");
				}

				assetReferenceT = Definition.Customisation.Palette.PaletteList[customisationSwatchIndex].Prop.Prefab;
			}
		}
		else
		{
			assetReferenceT = null;
		}
		reference = assetReferenceT;
		return reference != null;
	}
	
	/// <summary>
	/// Must be called when changing the floor area of an item.
	///
	/// An item will only have a parent floor area (usually root of room) if it is a root
	/// item on that floor area, it will never have both.
	/// If the item has a parent floor area, it is a top level item, and so a game object must create
	/// even with no visual yet.
	/// </summary>
	public void UpdateGameObjectParent()
	{
		if (FloorArea == null)
		{
			GameLogger.Error(DebugName + " has no floor area");
			GameObject.SetActive(false);
			return;
		}

		if (Definition.IsProceduralRoad)
		{
			GameObject.SetActive(false);
			GameObject.transform.SetParent(Game.Instance.RunsContent.transform);
			EntityEntity.IsVisible = false;
			return;
		}

		GameObject.SetActive(true);
		
		if (!(FloorArea is RootAreaInstance) && FloorArea is not ProjectsAreaInstance && FloorArea is not RoomAreaInstance && !Definition.InheritPropertiesFromProps)
		{
			UnityEngine.Debug.LogError($"Unhandled behavior for {DebugName}");
			return;	
		}

		if (!GameObject.IsDestroyed())
		{
			GameObject.transform.SetParent(GetFloorAreaTransform());
		}
		
		// Reset local position or it will collect other offsets from itself and its children
		GameObject.transform.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// For when we want to dynamically re-parent but retain all game object states like active/visible/position
	/// </summary>
	/// <param name="bReparent"></param>
	public void ReparentGameObjectToFloorAreaVisual(bool bReparent)
	{
		if (FloorArea.Visual == null)
			return;
		
		GameObject.transform.SetParent(bReparent ? FloorArea.Visual.TriggerVolumesParent.transform : GetFloorAreaTransform());
		
		if (FloorArea.Visual.BlockerVolume != null)
		{
			FloorArea.Visual.BlockerVolume.SetActive(false);
			FloorArea.Visual.BlockerVolume.SetActive(true);
		}
	}

	public void SetSelectableRequired(bool bSelectable)
	{
		SelectableRequired = bSelectable;
	}

	public void SetVisualGameObjectActive(bool bActive)
	{
		if(Visual == null)
			return;
		
		if(Visual.GameObject != null) Visual.GameObject.SetActive(bActive);
		
		if (Visual.MainPrefabRootTransform == null)
			return;
		
		Visual.MainPrefabRootTransform.gameObject.SetActive(bActive);
	}

	private void UpdateSelectablility()
	{
		if (GameObjectTransform.TryGetComponent(out Collider component))
		{
			component.enabled = (SelectableEver && SelectableRequired);
		}
	}

	public bool IsSelectable()
	{
		return SelectableEver && SelectableRequired;
	}
	
	public void SetFloorArea(FloorAreaInstance newOwner, bool bSetChildrenFloorArea = true, bool bAmendFloorAreaItemsLists = false)
	{
		if (Definition.PartOfProjectsArea == null && Definition.UnlockGridAction != null)
		{
			Definition.UnlockGridAction.AreaOfInterest = newOwner;
		}

		if (newOwner == null)
		{
			return;
		}
		
		if (FloorArea && FloorArea.CountsAgainstBudget)
		{
			BudgetManager.XoffBudget(this);
		}


		DeregisterActivitiesAndInteractions();

		if (FloorArea != null)
		{
			if(FloorArea.IsFacadeArea)
			{
				throw new Exception($"{DebugName} tried to reassign it's body to a facade or it's structure,\nThis might happen if an item is destroyed while it is childed to another, and it has a non-null floor area!");
			}
			FloorArea.RemoveGameItem(this, bAmendFloorAreaItemsLists);
		}

		if (bSetChildrenFloorArea)
		{
			foreach (GameItemInstance item in _itemListCache)
			{
				item.SetFloorArea(newOwner, bSetChildrenFloorArea, bAmendFloorAreaItemsLists);
			}
		}
		
		FloorArea = newOwner;
		LockToParentBase = true;
		_itemIsOnUnbuildableArea = !FloorArea.Properties.HasAnyProperty(EFloorAreaProperty.IsBuildable);

		UpdateItemAndChildStateForFloorArea();
		
		FloorArea.AddGameItem(this, bAmendFloorAreaItemsLists);
		
		if ((GameState.IsLoadingLevelState || (Game.Instance && Game.Instance.IsLoadingBuilderLevel)) && !(GameState.PauseMenuManager && GameState.PauseMenuManager.IsPaused()) && FloorAreaEffectController.Instance)
		{
			// FloorAreaEffectController intentionally moved below FloorArea.AddGameItem intentionally - After processing GameItemInstances into FloorAreaInstance, 
			// We update Effects! Important to know that it wont affect it for all operations and AddGameItem don't need it!
			FloorAreaEffectController.Instance.UpdateEffectsAreaDependency(this);
		}
		
		EntityEntity.LockedToParentBase = LockToParentBase;
		EntityEntity.FloorArea = FloorArea.Entity;

		ApplyModConfigToVisual(Visual.GameObject, ItemModController.GetModConfig(Definition.ModData));
		TryLoadSeasonVariation(GameItemVariationDatabase.Get(Definition.ModData), Visual.GameObject, out _);
		
		if ((FloorArea is ProjectsAreaInstance || FloorArea is RoomAreaInstance) && (Definition.Prop.Culling is ECullingType.Room or ECullingType.StaticLongDistance))
		{
			GameLogger.Warning($"Tried to create {DebugName} as a Projects/Room/Prop (LD) with incorrect culling type", Definition);
		}

		if (FloorArea is ProjectsAreaInstance fa)
		{
			if (!SceneController.PlaygroundLevelIntialised && Definition.PartOfProjectsArea.GameProperties.GridProperty.Properties.HasAnyProperty(EGridProperties.Indoor))
			{
				return;
			}

			if (bSetChildrenFloorArea || fa.Plots.Length > 0)
			{
				FloorArea.GoToGrid();
			}
		}
		
		if (FloorArea != null && FloorArea.IsSandboxArea && FloorArea.GetFloorAreaProperties().HasAnyProperty(EFloorAreaProperty.SwimmingSet) && (EntityEntity.HasComponentData<GameItemPadding>() || Definition.Object && Definition.Object.ModData.mainAssetType == typeof(GameItemDefinitionSwimmingLessonSpawnerObject).FullName))
		{
			Deregister();
			
			return;
		}
		else if(Game.Instance != null && Game.Instance.LoadedGameMode >= EGameMode.Docklands)
		{
			// solve for case when both gi are set on parent and children pre initialisation - WHICH CAN HAPPEN FOR A BASESET/PROPZONE ROOM INITIALISED FOR THE FIRST TIME
			this.LoadedFromScenario = false;
			
			if (GameState.IsLoadingLevelState)
			{
				return;
			}
		}
		
		Register();
		FloorArea.AllowRebake = true;
	}

	/// <summary>
	/// Retain the original item save data while moving it to a different floor area
	/// </summary>
	public void ReparentFloorArea(FloorAreaInstance targetFloorArea, bool bReparentInteractions)
	{
		Deregister();

		SetFloorArea(targetFloorArea);
		UpdateGameObjectParent();
		
		Register();
		
		if(bReparentInteractions && ItemInteractions != null)
		{
			foreach (ItemInteractionsData itemInteractionsData in ItemInteractions.ItemInteractionsSave.ItemInteractionsData)
			{
				itemInteractionsData.FloorAreaReference.Reference = this.FloorArea;
			}
		}
	}

	public void ReparentFloorAreaByRegistration(FloorAreaInstance targetFloorArea)
	{
		Deregister();
		ReparentFloorArea(targetFloorArea, false);
		
		Register();
	}

	public void ApplyOffsetToPosition(Vector3 offset)
	{
		Vector3 localPosition = GameObject != null
			? GameObject.transform.localPosition
			: LocalPosition;
		
		if((ParentItem == null || ParentItem.FloorArea != FloorArea) && GameObject != null)
			GameObject.transform.localPosition = localPosition + offset;
		
		Vector3 worldPosition = WorldPosition;
		
		WorldPosition = worldPosition + offset;
		LocalPosition = localPosition + offset;
		
		LocalPositionUpdated();
	}
	
	/// <summary>
	/// Let you lock item to base_currently being used for flag
	/// </summary>
	/// <param name="bSet"></param>
	public void SetLockToParentBase(bool bSet)
	{
		if (EntityEntity.IsNull)
		{
			GameLogger.Error($"SetLockToParentBase called on {DebugName} but EntityEntity was null, ignoring");
			return;
		}
		
		LockToParentBase = bSet;
		EntityEntity.LockedToParentBase = bSet;
	}
	
	/// <summary>
	/// Get the transform to use for this item as a parent based on its floor area.
	///
	/// When the item has its own floor area the game object will be parented to itself.
	/// When the item is inside of a parent item, it is parented to the parent's game object
	/// </summary>
	/// <returns></returns>
	public Transform GetFloorAreaTransform()
	{
		return FloorArea.GetVisualTransformFloorArea(this);
	}

	public Transform GetFloorAreaTransform(FloorAreaInstance floorArea)
	{
		var parentFloorArea = ParentItem != null ? ParentItem.GetFloorAreaTransform(floorArea) : floorArea.GetVisualTransformFloorArea(this);
		return parentFloorArea;
	}

	public Vector3 GetFloorAreaFloorOffset(FloorAreaInstance floorArea)
	{
		return floorArea.GetFloorAreaFloorOffset(this);
	}

	public void UpdateVisualForFloorArea()
	{
		float3 pos = WorldPosition;
		MasterViewingWindow.Instance.GridExteriorWarpingHelper(this, ref pos);
		
		WorldPosition = pos;
		
		UpdateRenderLayer();
		UpdateGameObjectParent();
	}

	public void UpdateRenderLayer()
	{
		GameLayers.LayerType cachedLayer = FloorArea.GetCollisionLayer(this) == ECollisionLayer.UpperLayer
			? GameLayers.LayerType.GameItemUpperVisual
			: GameLayers.LayerType.GameItemLowerVisual;
		GameLayers.SetLayerRecursively(GameObject, cachedLayer);
	}

	public void SetValid(bool valid, string display)
	{
		IsValid = valid;
		InvalidReasonDisplay = display;
		Interactions?.SetAllValid(IsValid);
	}
	
	public void SetValidNoEvents(bool valid, string display)
	{
		IsValid = valid;
		InvalidReasonDisplay = display;
		Interactions?.SetAllValidNoEvents(IsValid);
	}
	
	public bool IsWeedOrLitterItem()
	{
		return Definition.ContainsItemCategory(EDBItemOnlyCategory.Weed) || Definition.ContainsItemCategory(EDBItemOnlyCategory.CleanableLitter);
	}
	
	public bool CanSellOrDestroyAreaItem(FloorAreaInstance floorArea)
	{
		return !floorArea.IsExteriorWall(this) && !IsWeedOrLitterItem() && !Definition.ContainsItemCategory(EDBItemOnlyCategory.Scenery);
	}

	public bool IsPlotPlacementAllowed()
	{
		return Definition.ContainsItemCategory(EDBItemOnlyCategory.Projects) || Definition.ContainsItemCategory(EDBItemOnlyCategory.PlotAnchor);
	}

	public bool IsParentAreaPlacementAllowed()
	{
		return Definition.ContainsItemCategory(EDBItemOnlyCategory.Projects);
	}
	
	public void CheckRequestNavMeshRebuild()
	{
		float requiredNavBoundsRebuildTime = 1.0f;
		if (Time.time > (LastNavMeshRebuildRequestTime + requiredNavBoundsRebuildTime))
		{
			LastNavMeshRebuildRequestTime = Time.time;
			if(EntityEntity.IsWaypoint)
			{
				MasterCharacterController.SchedulePathfindingGridPointsRebuild(EntityEntity.Entity.ReadData<AgentGridComponent>().CellRadius, true);
			}

			if (Navworks.TryFindNavWorksScheduler(out NavWorksSchedulerEntry schedulerEntry))
			{
				schedulerEntry.RequestScan(WorldPosition, Bounds.Min, Bounds.Max);
			}
		}
	}

	private void AddToWorld()
	{
		if (AddedToWorld)
		{
			return;
		}

		AddedToWorld = true;
		
		if (IsValid)
		{
			DataUtils.ForEachData(Definition.VariantDefinitionsGroup.VariantDefinitions,delegate(GameItemVariantDefinition variant)
			{
				GameEvents.OnVisibilityStateProcUpdate.DispatchImmediately(new GameEvents.OnVisibilityStateProcUpdate(
					variant.ListVariantType,
					this));
			});
		}

		if (Definition.ExemptFromClimateControl == false && !GameLowSpecOptions.Standard)
		{
			ClimateController.AddGameItemToZones(this);
		}

		HelperService.OffToOnBudget(this);

		if (FloorArea != null)
		{
			foreach (EDBFloorAreaPropertyDefinition eDbFloorAreaPropertyDefinition in FloorArea.Properties.Data)
			{
				if (!(eDbFloorAreaPropertyDefinition is EDBFloorAreaPropRef))
				{
					(eDbFloorAreaPropertyDefinition as EDBFloorAreaPropBookend)?.OnItemCreated(this);
				}
			}
		}

		if (GameState.GameMode == EGameMode.Create && Game.Instance)
		{
			GetValidationComponent().SelectableForNavigationWaypoints = false;

			foreach (WayPointSearchExclusionData entry in MasterCharacterController.WayPointSearchExclusion.SearchableExclusions)
			{
				if(entry.Bounds.Contains(Bounds.Center))
				{
					GetValidationComponent().SelectableForNavigationWaypoints = entry.AllowWaypointSelection;
					break;
				}
			}
		}

		OnAddToWorld?.Invoke();
		OnAddToWorld = null;
	}
	
	private void RemoveFromWorld()
	{
		if (!AddedToWorld)
		{
			return;
		}

		AddedToWorld = false;

		if (!Game.QuittingState && Definition != null)
		{
			ItemAnimationEvents anim = AnimationController;
			anim?.Close();

			if (Definition.ConstructionType == EConstructType.Object)
			{
				FloorArea.Visual.Model.DestroyClutter(this);
			}
			else
			{
				FloorArea.Visual.Model.DestroyRock(this);
			}

			if (Game.Instance && Game.Instance.IsLoadingBuilderLevel && this is GameItemInstanceZ instanceZ &&  QuadTerrainPreservationSystem.CachedMaterial.Count > 0)
			{
				QuadTerrainPreservationSystem.MeshesToBeDestroyed.Enqueue(new QuadTerrainPreservationSystem.DestructionData()
				{
					FloorAreaEntity = FloorArea.StoredEntity,
					WorldPosition = LocalPosition,
					UniqueCollisionID = instanceZ.UniqueCollisionID
				});
				FloorArea.StoredEntity.IgnoreCollider.Add(EntityEntity.Entity.ReadComponentData<EditorCollider>().Collider.GetUniqueColliderID());
			}
		}
		
		if (GameState.GameMode == EGameMode.Edit)
		{
			BuildService.ChangeGridOccupiedState(ItemList, GridData, false, false);
		}

		if (EntityEntity.FollowingWaypoints.Count > 0)
		{
			EntityEntity.RemoveFollowingWaypoint(EntityEntity.FollowingWaypoints.Get(0));
		}
		
		if(Definition.ExemptFromClimateControl == false)
		{
			ClimateController.RemoveGameItemFromZones(this);
		}

		RemoveWindowFromSharedFloorAreas();
		FloorAreaEffectController.Instance.RemoveEffectsAreaDependency(this);
		
		if(GlobalReachabilityChecker.Initialised)
			GlobalReachabilityChecker.CheckItemReachable(this);
		
		BudgetManager.XoffBudget(this);
		
		if (!Definition.HasPreserveOnDeconstructional)
			UnlinkItems();

		if (this is not GameItemInstanceQuad)
			BuildService.ClearBounds(this);
		
		OnRemoveFromWorld?.Invoke();

		EntityEvent<GameEvents.ItemPreRemoved>.Dispatch(new GameEvents.ItemPreRemoved
		{
			item = this
		});
		
		HelperService.RemoveFromBuildUISelectables();
	}

	private void RemoveWindowFromSharedFloorAreas()
	{
		RoomAreaInstance room = null;
		if(ItemList.Count > 0)
			room = ItemList[0].FloorArea as RoomAreaInstance;

		if (!Definition.IsHalfWallWindow && room != null)
		{
			GridBounds gridBounds = GridData.GetGridBoundsAt(GridData.WorldSpaceToGridSpace(WorldPosition));
			if (ProjectsAreaInstance.ContainsBoundsPlot(gridBounds, out ProjectsAreaInstance projectsAreaInstance) || FloorArea is RootAreaInstance)
			{
				RemoveRoomModifiers();
				return;
			}

			foreach (GameItemInstance gameItemInstance in room.ItemInstances)
			{
				if (gameItemInstance.FloorArea != room && gameItemInstance.FloorArea.IsWithinBounds(gridBounds) && !gameItemInstance.Definition.IsHalfWallWindow)
				{
					GameLogger.Log(ELogType.Gameplay, "removing window item from overlapping floor area", new object[]
					{
						gameItemInstance,
						this,
						gameItemInstance.FloorArea
					});
					gameItemInstance.FloorArea.RemoveGameItem(gameItemInstance, true);
				}
			}
		}
	}

	private void AddRoomModifiers()
	{
		for (int i = 0; i < FloorArea.Properties.Count; i++)
		{
			EDBFloorAreaPropertyDefinition data = FloorArea.Properties.ListByIndex(i);
			MachineProperties.GetMachineComponentData(data.ComponentTypeIndex).ProcessOnRoomModifier(this, data.ProcessOnRoomModifier);
		}
	}

	public void RemoveRoomModifiers()
	{
		if (FloorArea == null)
		{
			GameLogger.Error(DebugName + " removing room modifiers when has no floor area. This should never happen");
			return;
		}
		
		foreach (EDBFloorAreaPropertyDefinition eDbFloorAreaPropertyDefinition in FloorArea.Properties.Data)
		{
			if (MachineProperties.ActiveFlagIndices.Contains(EntityExtensions.GetComponentID(eDbFloorAreaPropertyDefinition.ComponentTypeIndex)))
			{
				(eDbFloorAreaPropertyDefinition as EDBFloorAreaPropBookend)?.OnItemDestroyed(this);
			}
		}

		FloorArea.ItemsOfStaffSpots.Remove(Entity);
		FloorArea.ItemsOfJobType.Remove(Entity);
		ManagedEntities.Entities.Remove(GameObject);
		EntityEvent<GridScanningRequired>.Dispatch(new GridScanningRequired(EntityEntity));
	}

	/// <summary>
	/// Marks the item for destruction.
	/// 
	/// Currently just removes from the world - later will take additional states (deconstuct)
	/// </summary>
	public void SetToDiscard()
	{
		if (GameState.IsLoadingLevelState)
		{
			return;
		}
		
		#if UNITY_EDITOR
		UnityEngine.Debug.Log($"Item [{DebugName}] will be discarded.");
		#endif
		RemoveFromWorld();
		if (GameProperties.GameProperties.applyMaintenanceToDestroyingItems)
			ApplyMaintenanceImpactToJobs();
		EntityEvent<GameEvents.ItemDestroyed>.Dispatch(new GameEvents.ItemDestroyed
		{
			item = this
		});
	}
	
	public void SetBoundsDirty(bool bIncludeChildItems)
	{
		Bounds.SetDirty();

		if (bIncludeChildItems)
		{
			foreach (GameItemInstance childItem in ItemList)
			{
				childItem.SetBoundsDirty(bIncludeChildItems);
			}
		}
	}
	
	/// <summary>
	/// When being carried by a character, this item has its proxy components updated to match
	/// its position to and its floor area. It also modifies how its bounds are calculated, to
	/// account for the space overlap with the holding character, for collision detection with
	/// other items in the base.
	/// </summary>
	/// <param name="carrier"></param>
	public void StartCarrying(CharacterInstance carrier)
	{
		carrier.CarryItem(this);
		SetFloorArea(carrier.FloorArea);
		StopMoving();
		EntityEntity.Carrier = carrier.Entity;
	}
	
	/// <summary>
	/// Conversely, once the character drops the item, it becomes static again, and
	/// its collision state is destroyed, saving on compute.
	/// </summary>
	public void StopCarrying()
	{
		if (CharacterInstance.CarriedItems.TryGetValue(this, out CharacterInstance carrier) == false)
		{
			UnityEngine.Debug.Log("null carriedItems to " + DebugName + "is carrier dead??? " + (carrier == null));
		}

		carrier?.DropItem();
		
		if (EntityEntity.IsNull)
		{
			GameLogger.Error($"Item {DebugName} should be stop carried by its carrier when going to edit mode and the entity has been destroyed");
		}
		else
		{
			EntityEntity.Carrier = Entity.Null;
		}
		
		UpdateItemValidity();
	}
	
	private void StopMoving()
	{
		if (!EntityEntity.IsNull)
		{
			EntityEntity.IsMoving = false;
			
			EntityEntity.Velocity = 0;
			EntityEntity.Acceleration = 0f;
			
			EntityEntity.Direction = 0;
			EntityEntity.Rotation = 0;
		}
	}
	
	private void StartMoving()
	{
		if (EntityEntity.IsNull)
		{
			GameLogger.Error($"Unable to run {nameof(StartMoving)} when the entity for {DebugName} is null");
			return;
		}

		EntityEntity.IsMoving = true;
		EntityEntity.Velocity = 0.0f;
		EntityEntity.Direction = 0.0f;
		EntityEntity.Acceleration = 0.0f;
	}

	public void Warp(float3 position)
	{
		List<GameItemInstance> items;
		if (ParentItem == null)
		{
			items = new List<GameItemInstance>
			{
				this
			};
			
			foreach (GameItemInstance childItem in ItemList)
			{
				items.Add(childItem);
			}
		}
		else
		{
			items = new List<GameItemInstance>(ParentItem.ItemList);
		}

		foreach (GameItemInstance item in items)
		{
			item.EntityEntity.WriteComponentData(new Translation
			{
				Value = position
			});
			
			item.WorldPosition = position;
			item.LocalPosition = position;
			
			if(item.EntityEntity.Exists)
				ItemUpdateFactory.Factory(item.EntityEntity.Entity, UpdateTypes.NavGzeButNoNav);
		}

		onDelayedPositionUpdate?.Invoke();
		AreaController.MapManager.UpdateMapPositions(Entity, position);
	}

	/// <summary>
	/// Try to select prop with precision on selectable list
	/// </summary>
	private void UpdateItemCursorSelectablePriority()
	{
		using (DisposableList<GameItemInstance> disposableList = DisposableListGenerator.TryGetInstance<GameItemInstance>())
		{
			BELLENOList<GameItemInstance> list = disposableList;
			GetAllParentAndChildrenItems(ref list);
			
			foreach (GameItemInstance item in list)
			{
				item.IsPrecisionComponentActive = item.Definition.IsHittable && item.Definition.IsColliderPrecise;
			}
		}
	}

	/// <summary>
	/// Debug
	/// </summary>
	public void DebugDraw() { }

	public string GetPlaceSFX()
	{
		if (Definition.PrefabReference == null)
		{
			return "SFX_PlaceSmall";
		}
		
		return "SFX_PlaceSmall";
	}

	public void StopAllParticles()
	{
		if (!EntityEntity.IsNull)
		{
			// Propigate change to servers first
			if (GameNetworkManager.IsServer)
			{
				using var scope = Game.Instance.SimulationManager.ConcurrentCmdBuffer.ToScoped(out EntityCommandBuffer cmd);
				
				// Send Particle State to Clients
				cmd.AddComponent(0, this.EntityEntity.Entity, new SyncItemParticleState()
				{
					UIID = this
				});

				// Send Audio to Clients for Particle AudioEvents
				if (this.EntityEntity.HasComponentData<FloorStackingParticleAudioComponent.Buffer>())
				{
					foreach(FloorStackingParticleAudioComponent.Buffer data in this.EntityEntity.ReadData<FloorStackingParticleAudioComponent.Buffer>())
					{
						cmd.AddComponent(0, data.Entity, new StopAudioSyncEvent
						{
							Signal = true
						});
					}
				}
			}
		}
		else
		{
			if (AnimationController is GameItemAnimationEvents events)
			{
				events.RunningParticles = false;
			}
		}
	}
	
	public void SetVisualisationDataValue(float value, float min, float max, bool relevance = true)
	{
		if(Visual == null)
			return;
		
		Visual.HasRelevanceForVisualisation = relevance;
		
		bool buildMode = GameState.IsBuildModeOn();
		for (int i = 0; i < Visual.VisualisationDataValues.Length; i++)
		{
			if(buildMode)
				Visual.VisualisationDataValues[i].Value.Set(this, value, min, max);
			else 
				Visual.VisualisationDataValues[i].Value.Set(value, min, max);
		}
	}
	
	private GameItemInstance GetTopmostItem()
	{
		GameItemInstance instance = this;
		GameItemInstance parentItem = ParentItem;
		while (parentItem != null)
		{
			instance = parentItem;
			parentItem = parentItem.ParentItem;
		}
		
		return instance;
	}

	public void GetAllParentAndChildrenItems(ref BELLENOList<GameItemInstance> list)
	{
		GetChildrenItemsRecursive(ref list);
		list.Add(GetTopmostItem());
	}

	private void GetChildrenItemsRecursive(ref BELLENOList<GameItemInstance> list)
	{
		foreach (GameItemInstance childItem in _itemListCache)
		{
			childItem.GetChildrenItemsRecursive(ref list);
		}

		list.Add(this);
	}

	/// <summary>
	/// Includes searchable interactions from child items
	/// </summary>
	public List<InteractionInstance> GetItemAndChildInteractions()
	{
		List<InteractionInstance> results = new List<InteractionInstance>();
		GetItemAndChildInteractions(results);
		return results;
	}

	public void GetItemAndChildInteractions(List<InteractionInstance> instance)
	{
		foreach (GameItemInstance childItem in _itemListCache)
		{
			childItem.GetItemAndChildInteractions(instance);
		}
		foreach (InteractionInstance interactionType in Interactions)
		{
			foreach (EDBValidatorScope validatorScoped in interactionType.Validators.ValidatorsWithScope)
			{
				if (validatorScoped.Type == EGameItemValidatorType.RoadLink && !instance.Contains(interactionType))
				{
					RoadAccess roadAccess = interactionType.Validators.GetValidator<RoadAccess>();
					if(roadAccess.LinkedItems.AreLegacyLinkedItemsSet)
						instance.Add(interactionType);
				}
			}

			if (interactionType.SearchableEntity.Entity != default)
			{
				DynamicBuffer<CharacterInteractionReference> dynamicBuffer = interactionType.EntityEntity.ReadData<CharacterInteractionReference>();
				if (dynamicBuffer.Length == 0)
				{
					instance.Add(interactionType);
				}
				else
				{
					int num = 0;
					int length = dynamicBuffer.Length;
					while (num < length && !dynamicBuffer[num].Interaction.EntityEntity.IsChildItemInteraction && dynamicBuffer[num].Type != EInteractionState.BeginningInteraction && dynamicBuffer[num].Type != EInteractionState.BeginningInteractionPreEnteringRun)
					{
						num++;
					}
					if (num >= dynamicBuffer.Length)
					{
						instance.Add(interactionType);
					}
				}
			}
		}
	}

	public bool ItemAndChildHasValidInteractions(Entity character, InteractionTag tags)
	{
		if (character == default)
		{
			character = Game.CurrentCharacterInGame.GetValueOrDefault();
		}
		using (DisposableList<GameItemInstance> disposableList = DisposableListGenerator.TryGetInstance<GameItemInstance>())
		{
			BELLENOList<GameItemInstance> list = disposableList;
			list.Clear();
			GetAllParentAndChildrenItems(ref list);
			foreach (GameItemInstance gameItemInstance in list)
			{
				foreach (InteractionInstance interactionInstance in gameItemInstance.Interactions)
				{
					if ((interactionInstance.Tags & tags) != 0 && interactionInstance.Validators.ValidAndAvailable(character))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public void GetAllLinkedItems(ref BELLENOList<GameItemInstance> list)
	{
		foreach (GameItemInstance gameItemInstance in _itemListCache)
		{
			gameItemInstance.GetAllLinkedItems(ref list);
		}

		foreach (InteractionInstance interaction in Interactions)
		{
			RoadAccess roadAccess = interaction.Validators.GetValidator<RoadAccess>();
			if (roadAccess.LinkedItems.AreLegacyLinkedItemsSet)
			{
				if (!list.Contains(roadAccess.LinkedItems.ConnectionA))
				{
					list.Add(roadAccess.LinkedItems.ConnectionA);
				}

				if (!list.Contains(roadAccess.LinkedItems.ConnectionB))
				{
					list.Add(roadAccess.LinkedItems.ConnectionB);
				}
			}
		}
	}

	private void UnlinkItems()
	{
		using (DisposableList<GameItemInstance> disposableList = DisposableListGenerator.TryGetInstance<GameItemInstance>())
		{
			BELLENOList<GameItemInstance> list = disposableList;
			GetAllLinkedItems(ref list);
			foreach (GameItemInstance gameItemInstance in list)
			{
				foreach (InteractionInstance interaction in gameItemInstance.Interactions)
				{
					RoadAccess roadAccess = interaction.Validators.GetValidator<RoadAccess>();
					if (roadAccess.LinkedItems.AreLegacyLinkedItemsSet)
					{
						if (roadAccess.LinkedItems.ConnectionA != null && roadAccess.LinkedItems.ConnectionA == this)
						{
							roadAccess.LinkedItems.ClearConnectionA(interaction);
						}
						else if (roadAccess.LinkedItems.ConnectionB != null && roadAccess.LinkedItems.ConnectionB == this)
						{
							roadAccess.LinkedItems.ClearConnectionB(interaction);
						}
					}
				}
				if (gameItemInstance.IsRegistered)
				{
					gameItemInstance.Register();
				}
			}
		}
	}
	
	/// <summary>
	/// Each type returns a list of different thing:
	///
	/// Child: Returns children items slot interactions
	/// Externally Linked Items: Adds either the linked platform (roadlink) or linked launder dispenser to the list
	/// Interactions: If hottownroad, adds door link interactions, otherwise looks at the building locator
	///   locators and adds any nodes found as new results.
	/// </summary>
	/// <param name="filterOptions"></param>
	/// <param name="children"></param>
	public void GetChildren(TargetFilterOptions filterOptions, ref BELLENOList<Node> children)
	{
		if (Game.IsWorker || Game.IsClient)
		{
			return;
		}

		if (GameProperties.GameProperties.GameMode != EGameMode.Docklands)
		{
			// Do this on a per item instance basis, as we don't want all items type (e.g., sockets) to add to all items
			BELLENOList<Node> childList = children;
			DataUtils.ForEachData(Definition.InteractionSets, delegate(ActivitySetup.Definition data)
			{
				if (data.Activity.Name.Contains("Socket") && childList.TryAdd(data.ScriptedActivity))
				{
					UnityEngine.Debug.LogWarning($"Child added to {DebugName}");
				}

				if ((filterOptions.NodeName == "Player" || filterOptions.NodeName == "MissionManager") &&
				    data.ScriptedActivity.Name.Contains("Dispenser"))
				{
					childList.TryAdd(data.ScriptedActivity);
				}
			});
		}

		if (SocialGroup.HasItem(this) && Entity != default && (ParentItem == null || WorldPosition != default))
		{
			GetSocialGroupMembers(filterOptions, ref children);
		}

		if (this is not GameItemInstanceZ)
			return;

		foreach (InteractionInstance interaction in Interactions)
		{
			LegacyLinkedItems linkedItems = interaction.Validators.GetValidator<RoadAccess>().LinkedItems;
			if (!linkedItems.AreLegacyLinkedItemsSet)
			{
				continue;
			}

			if (!(HelperService.CurrentBaseIsHotTownRoad(interaction) && interaction.IsDoorLinkInteraction))
			{
				if (Node.TryFind(!linkedItems.ConnectionA.ClosestInteractionToParent.Locators[0].Locators[0] ? linkedItems.ConnectionA.DebugName : linkedItems.ConnectionA.ClosestInteractionToParent.Locators[0].Locators[0].BuildingLocatorAction.DebugName, out NodeEntity connectionANode)) children.TryAdd(connectionANode.Node);
				if (Node.TryFind(!linkedItems.ConnectionB.ClosestInteractionToParent.Locators[0].Locators[0] ? linkedItems.ConnectionB.DebugName : linkedItems.ConnectionB.ClosestInteractionToParent.Locators[0].Locators[0].BuildingLocatorAction.DebugName, out NodeEntity connectionBNode)) children.TryAdd(connectionBNode.Node);
			}
			else
			{
				GameItemInstance otherItem = linkedItems.ConnectionA == this ? linkedItems.ConnectionB : linkedItems.ConnectionA;
				if (!(otherItem == null))
				{
					children.TryAdd(otherItem.Interactions.InteractionListDebugToGOOSE.FirstOrDefault().Value);
				}
			}
		}
	}
	
	/// <summary>
	/// For all member in our SocialGroup, add them to the list if not already added.
	/// </summary>
	/// <param name="filterOptions"></param>
	/// <param name="list"></param>
	private void GetSocialGroupMembers(TargetFilterOptions filterOptions, ref BELLENOList<Node> list)
	{
		foreach (Entity entity in SocialGroup)
		{
			bool shouldAdd = filterOptions == null || filterOptions.Empty || (bool)this.FindFilterData<EntityFilterData, Entity>(entity, EManagedEntityType.Item, default(Entity), EInteractionSharingLimitation.Anonymous, filterOptions);
			if (shouldAdd)
			{
				ManagedEntity managedEntity = ManagedEntities.StoredInstance.GetManagedEntity(entity);

				switch (managedEntity)
				{
					case GameItemInstance gameItemInstance:
						list.TryAdd(gameItemInstance.Interactions.ExternalLinkInteractions.FirstOrDefault<InteractionInstance>().ActorNodeSingle);
						break;
					case CharacterInstance characterInstance:
						list.TryAdd(characterInstance.Node);
						break;
					default:
						UnityEngine.Debug.LogError($"Unable to determine ManagedEntity type for {managedEntity.DebugString} - EntityType == {managedEntity.EntityType}");
						break;
				}
			}
		}
	}
	
	public Node GetParent(TargetFilterOptions filterOptions)
	{
		return this;
	}
	
	public Node GetRoot(TargetFilterOptions filterOptions)
	{
		return this;
	}

	public void AddToSocialGroup(Entity member)
	{
		if (!MasterCharacterController.Instance.Initialised)
		{
			GameLogger.Error("Trying to add entity to social group before MCC is initialised, will lead to errors");
			return;
		}
		
		if (HasBeenPurchased)
		{
			IsLockedBySocialGroup = true;
		}

		base.SocialGroupAdd(member);
		OnSocialGroupAdd?.Invoke(member);
	}
	
	/// <summary>
	/// Return false if the member is self, and so can not be removed, as this would cause a crash.
	/// </summary>
	public bool RemoveFromSocialGroup(Entity member)
	{
		if (EntityEntity.IsNull)
		{
			GameLogger.Error($"Trying to remove {Game.NameOf(member)} via item {DebugName} but this entity is null. Attempt to remove self?");
			OnSocialGroupRemove?.Invoke(member);
			return false;
		}
		
		if (EntityEntity.Entity == member)
		{
			GameLogger.Log(ELogType.Social, "Entity tried to remove itself from its own social group, ignoring", new object[]
			{
				this
			});
			OnSocialGroupRemove?.Invoke(member);
			return false;
		}

		base.SocialGroupRemove(member);
		OnSocialGroupRemove?.Invoke(member);
		return true;
	}
	
	/// <summary>
	/// Restores this item's social group from the saved data.
	/// </summary>
	/// <param name="groupData"></param>
	/// <param name="managedEntities"></param>
	public void RestoreSocialGroupFromSave(in ItemSocialGroupSaveData groupData, ManagedEntityDictionary managedEntities)
	{
		base.AddSocialGroup(managedEntities[groupData.ID], groupData).SetOwner(this);
	}

	public void RestoreLinkFromSave(in ItemLinkSaveData data, ManagedEntityDictionary managedEntities)
	{
		UnityEngine.Debug.Log(DebugName + " restoring link from save for " + managedEntities[data.LinkedItem].DebugString);
		base.AddLink(managedEntities[data.LinkedItem], in data).SetOwner(this);
	}

	public float3 GetStatusIconPosition()
	{
		return (float3)WorldPosition + ((Definition.StatusIconsOffset != null) ? Definition.StatusIconsOffset.Position : new float3(0.0f, 2.0f, 0.0f));
	}
	
	public bool IsStatusIconEmitterVisible()
	{
		return Definition is not (GameItemDefinitionRoute or GameItemDefinitionCharacterPath);
	}
	
	public string GetStatusIconName()
	{
		var interactions = Definition.Interactions;
		return string.IsNullOrEmpty((interactions != null) ? interactions.InternalName : null) ? Definition.Name : Definition.Interactions.InternalName;
	}
	
	public void OnAnimGraphChanged()
	{
		if (AnimationEvents != null)
		{
			AnimationEvents.UpdateAnim(EntityEntity.Entity, EntityEntity.ProxyEntityMap);
		}
	}
	
	public bool IsAnyoneInteracting()
	{
		return EntityEntity.IsCharacterInteractingCountGreaterThanZero || ((AnimationEvents.SafeNull(allowBuiltin: true) != null) && AnimationEvents.HavocEvents.NotNull() && AnimationEvents.HavocEvents.Count > 0);
	}
	
	public void FastForwardAnimationToEnd()
	{
		if (!AnimationController.NotNull())
		{
			return;
		}

		Animator component = GameObject.GetComponent<Animator>();
		
		type_VariableData type_VariableData = default(type_VariableData);
		type_VariableData.UpdateVariable(nameof(component.speed), 10000f);
		type_VariableData variableData = type_VariableData;
		EntityEntity.SafeClusterApplyVariableChangeEvent(variableData, false);
	}
	
	public GameItemUpgradeDefinition GetUpgrade()
	{
		GameItemUpgradeDefinition[] upgrades = Definition.Upgrades;
		return upgrades[ItemState >= upgrades.Length ? upgrades.Length - 1 : ItemState];
	}
	#region ON_UPGRADE_SAFE_GET_AND_CALL_FUNCS
	private int GetUpgradeState() => ItemState;
	private string GetUpgradePlaceSFX() => GetUpgrade().PlaceSFX;
	private Entity GetUpgradeMainAssetEntity() => Entity;
	#endregion
}
