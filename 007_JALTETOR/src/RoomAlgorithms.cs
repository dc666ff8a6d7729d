/*
 * Static helpers that price, value and query rooms built from floor areas on the grid. Tile
 * pricing starts from GetCostPerCell, GetAdditionalCostPerCell and
 * GetNumCellsThresholdForAdditionalCost, which each add a term scaled by the room definition's ID.
 * GetCostOfTiles then caps the tiles, adds the base cost and applies the refund multiplier, and
 * GetRoomSellValue and GetRoomAndContentsSellValue sum it per floor area and per placed entity.
 * CalculateRoomValue instead sums item refunds, amenity costs and GetValueOfTiles, with no room
 * refund multiplier. The remaining helpers read the default ECS world to gather items for selling,
 * disable items when a room closes, pick a room for an item, test grid coordinates and world
 * positions against a floor area, and filter room instances by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SmartFormat;
using Steamworks;
using BELLENO.Core.Grid;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;



namespace JALTETOR;

public static class RoomAlgorithms
{
    private static readonly HashSet<RoomInstance> _rooms = new HashSet<RoomInstance>();
	private static readonly HashSet<GameItemInstance> _items = new HashSet<GameItemInstance>();
	private static HashSet<RoomInstance> _cacheItemRooms;

	/// <summary>
	/// Returns the room definition's capacity minus the floor area definition's own capacity. A
	/// null floor area counts as capacity 0 over 0 tiles. An area capacity of -1 yields 0 outright,
	/// a room capacity of -1 is treated as 1, and room sections contribute no room capacity.
	/// </summary>
	public static int GetFloorAreaAddedCapacity(FloorAreaInstance floorAreaInstance, RoomDefinition roomDefinition)
	{
		int areaCapacity = 0;
		int tileCount = 0;
		if (floorAreaInstance != null)
		{
			areaCapacity = floorAreaInstance.Definition.ItemCapacity;
			tileCount = floorAreaInstance.BuildPlan.TileCount;
		}
		if (areaCapacity == -1)
		{
			return 0;
		}
		int roomCapacity = roomDefinition.ItemCapacity;
		if (roomCapacity == -1)
		{
			roomCapacity = 1;
		}
		if (floorAreaInstance is RoomSectionInstance)
		{
			roomCapacity = 0;
		}
		BuildLogicConfig buildLogicConfig = ServiceLocator.Instance.BuildLogicConfig;
		if (roomDefinition.DisplayScalingType == DisplayScalingType.NoScaling)
		{
			return roomCapacity - areaCapacity;
		}
		// Scaled case: room capacity 4 over 10 tiles with a base tile capacity of 8 gives
		// round(40/8) = 5, and an area capacity of 2 leaves 3. Max keeps the scaled figure at
		// least 1 before subtracting, so the result can still be negative when the area's capacity
		// is larger.
		return Math.Max(Mathf.RoundToInt((float)roomCapacity * (float)tileCount / buildLogicConfig.BaseRoomTileCapacity), 1) - areaCapacity;
	}

	/// <summary>
	/// There is no floor of 1 here, unlike GetFloorAreaAddedCapacity: capacity 2 over 1 tile with a
	/// base of 8 rounds 0.25 down to 0. A null definition gives 0, and an unscaled definition
	/// always adds 1.
	/// </summary>
	public static int GetTileAddedCapacity(int tileCount, RoomDefinition definition)
	{
		if (definition == null)
		{
			return 0;
		}
		if (definition.DisplayScalingType == DisplayScalingType.NoScaling)
		{
			return 1;
		}
		return Mathf.RoundToInt((float)definition.ItemCapacity * (float)tileCount / ServiceLocator.Instance.BuildLogicConfig.BaseRoomTileCapacity);
	}

	/// <summary>
	/// Adds the refundable cost of every floor area in the room. The tiles are priced as new, so
	/// the base cost is included.
	/// </summary>
	public static int GetRoomSellValue(this RoomInstance room, bool bApplyRefundMultipliers = true)
	{
	    int sellValue = 0;
	    foreach (Entity roomFloorAreaEntity in room.RoomFloorAreaEntities)
	    {
	        // Once the running total is negative, the remaining floor areas are skipped and that
	        // partial sum is returned.
	        if (sellValue >= 0)
	        {
	            FloorAreaInstance floorAreaInstanceFromEntity = ServiceLocator.Instance.EntityHandlerService.GetFloorAreaInstanceFromEntity(roomFloorAreaEntity);
	            // Passing 0 existing tiles prices each area from scratch. As a result, every area
	            // whose definition has a non-negative base cost adds its own base cost, and each
	            // area's figure already has the refund multiplier applied inside GetCostOfTiles.
	            int numExistingTiles = 0;
	            sellValue += GetCostOfTiles(floorAreaInstanceFromEntity.RoomDefinition, ServiceLocator.Instance.BuildLogicConfig, floorAreaInstanceFromEntity.BuildPlan.TileCount, numExistingTiles);
	        }
	    }
	    return sellValue;
	}

	public static int GetRoomAndContentsSellValue(this RoomInstance roomInstance, bool bApplyRefundMultipliers = true)
	{
		// The room's tiles are valued first. Contents are added only when that figure is
		// non-negative and the room's entities are loaded; otherwise the tile value alone is
		// returned.
		int sellValue = roomInstance.GetRoomSellValue(bApplyRefundMultipliers);
		if (sellValue >= 0 && roomInstance.RoomLoaded == RoomInstance.RoomLoadedState.Loaded)
		{
			EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
			RoomItemHandler component = entityManager.GetComponent<RoomItemHandler>(roomInstance.Entity);
			// One placed entity can carry more than one of the three components, and the refund
			// cost of each component present is added.
			foreach (Entity placedItemEntity in component.PlacedItemEntities)
			{
				if (entityManager.HasComponent<ECPlacedItem>(placedItemEntity))
				{
					ECPlacedItem eCPlacedItem = entityManager.GetComponentData<ECPlacedItem>(placedItemEntity);
					sellValue += eCPlacedItem.RefundCost;
				}
				if (entityManager.HasComponent<ECPlacedSecondaryItem>(placedItemEntity))
				{
					ECPlacedSecondaryItem eCPlacedSecondaryItem = entityManager.GetComponentData<ECPlacedSecondaryItem>(placedItemEntity);
					sellValue += eCPlacedSecondaryItem.RefundCost;
				}
				if (entityManager.HasComponent<ECPlacedStaff>(placedItemEntity))
				{
					ECPlacedStaff eCPlacedStaff = entityManager.GetComponentData<ECPlacedStaff>(placedItemEntity);
					sellValue += eCPlacedStaff.RefundCost;
				}
			}
		}
		return sellValue;
	}

	public static void GetRoomsAndItemsForSelling(RoomInstance room, HashSet<RoomInstance> rooms, HashSet<GameItemInstance> items)
	{
		if (room == null)
		{
			throw new ArgumentNullException("room");
		}
		if (rooms == null)
		{
			throw new ArgumentNullException("rooms");
		}
		if (items == null)
		{
			throw new ArgumentNullException("items");
		}
		// A room already in the set is skipped entirely, so repeat calls for the same room do
		// nothing.
		if (rooms.Contains(room))
		{
			return;
		}
		// A room whose entities aren't loaded contributes no items but is still added to rooms
		// below.
		if (room.RoomLoaded == RoomInstance.RoomLoadedState.Loaded)
		{
			EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
			RoomItemHandler itemHandler = entityManager.GetComponent<RoomItemHandler>(room.Entity);
			foreach (Entity placedItemEntity in itemHandler.PlacedItemEntities)
			{
				if (entityManager.HasComponent<ECPlacedItem>(placedItemEntity))
				{
					ECPlacedItem eCPlacedItem = entityManager.GetComponentData<ECPlacedItem>(placedItemEntity);
					GameItemInstance placedItem = ServiceLocator.Instance.DefinitionsService.GetGameItemInstance(eCPlacedItem.ItemID);
					items.Add(placedItem);
				}
				if (entityManager.HasComponent<ECPlacedSecondaryItem>(placedItemEntity))
				{
					ECPlacedSecondaryItem eCPlacedSecondaryItem = entityManager.GetComponentData<ECPlacedSecondaryItem>(placedItemEntity);
					GameItemInstance secondaryItem = ServiceLocator.Instance.DefinitionsService.GetGameItemInstance(eCPlacedSecondaryItem.ItemID);
					items.Add(secondaryItem);
				}
				if (entityManager.HasComponent<ECPlacedStaff>(placedItemEntity))
				{
					ECPlacedStaff eCPlacedStaff = entityManager.GetComponentData<ECPlacedStaff>(placedItemEntity);
					// Placed staff are looked up as characters and go into the same items set as
					// placed items.
					CharacterInstance characterInstance = ServiceLocator.Instance.DefinitionsService.GetCharacterInstance(eCPlacedStaff.StaffID);
					items.Add(characterInstance);
				}
			}
		}
		rooms.Add(room);
	}

	public static void SetAreaPurchaseAmountPaid(FloorAreaInstance floorArea, int amount)
	{
	}

	/// <summary>
	/// Values a tile count at build prices without the refund multiplier; CalculateRoomValue uses
	/// this for the tile part.
	/// </summary>
	public static int GetValueOfTiles(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig, int numTiles)
	{
		if (roomDefinition.BaseCost >= 0)
		{
			// With a non-negative base cost, tiles past the threshold are dropped before pricing.
			// For example, threshold 5, 8 tiles, 10 per cell and base 100 count only 5 tiles,
			// giving 5*10 + 100 = 150.
			numTiles = Mathf.Min(GetNumCellsThresholdForAdditionalCost(roomDefinition, buildLogicConfig), numTiles);
		}
		int pricedTiles = numTiles;
		int pricePerCell = GetCostPerCell(roomDefinition, buildLogicConfig);
		if (roomDefinition.BaseCost >= 0)
		{
			int numCellsThresholdForAdditionalCost = GetNumCellsThresholdForAdditionalCost(roomDefinition, buildLogicConfig);
			if (pricedTiles > numCellsThresholdForAdditionalCost)
			{
				int costPerCell = GetCostPerCell(roomDefinition, buildLogicConfig);
				int additionalCostPerCell = GetAdditionalCostPerCell(roomDefinition, buildLogicConfig);
				int excessTiles = pricedTiles - numCellsThresholdForAdditionalCost;
				pricedTiles = numCellsThresholdForAdditionalCost;
				int excessBaseCost = costPerCell * excessTiles;
				int excessSurcharge = (excessTiles - 1) * (additionalCostPerCell - costPerCell) / 2;
				pricePerCell = (int)Math.Ceiling((double)((float)(roomDefinition.BaseCost + excessBaseCost + excessSurcharge) / (float)(pricedTiles + excessTiles)));
			}
		}
		int totalValue = pricePerCell * pricedTiles;
		// With a negative base cost the tiles are not capped and no base is added, so 8 tiles at
		// 10 per cell give 80.
		if (roomDefinition.BaseCost >= 0 && numTiles == pricedTiles)
		{
			totalValue += roomDefinition.BaseCost;
		}
		return totalValue;
	}

	/// <summary>
	/// Prices numNewTiles added to an area that already has numExistingTiles, then applies the room
	/// refund multiplier to the total.
	/// </summary>
	public static int GetCostOfTiles(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig, int numNewTiles, int numExistingTiles)
	{
		if (roomDefinition.BaseCost >= 0)
		{
			int numCellsThresholdForAdditionalCost = GetNumCellsThresholdForAdditionalCost(roomDefinition, buildLogicConfig);
			// The cap counts existing tiles: with threshold 5, 2 existing tiles and 8 new ones,
			// only 3 new tiles are priced, so at 10 per cell the cost is 30 before the multiplier.
			numNewTiles = Mathf.Min(numCellsThresholdForAdditionalCost - numExistingTiles, numNewTiles);
		}
		int pricedTiles = numNewTiles;
		int pricePerCell = GetCostPerCell(roomDefinition, buildLogicConfig);
		if (roomDefinition.BaseCost >= 0)
		{
			int numCellsThresholdForAdditionalCost = GetNumCellsThresholdForAdditionalCost(roomDefinition, buildLogicConfig);
			if (numExistingTiles + numNewTiles > numCellsThresholdForAdditionalCost)
			{
				int costPerCell = GetCostPerCell(roomDefinition, buildLogicConfig);
				int additionalCostPerCell = GetAdditionalCostPerCell(roomDefinition, buildLogicConfig);
				int excessTiles = numExistingTiles + numNewTiles - numCellsThresholdForAdditionalCost;
				pricedTiles = numCellsThresholdForAdditionalCost - numExistingTiles;
				int excessBaseCost = costPerCell * excessTiles;
				int excessSurcharge = (excessTiles - 1) * (additionalCostPerCell - costPerCell) / 2;
				pricePerCell = (int)Math.Ceiling((double)((float)(roomDefinition.BaseCost + excessBaseCost + excessSurcharge) / (float)(pricedTiles + excessTiles)));
			}
		}
		int totalCost = pricePerCell * pricedTiles;
		// The base cost is charged only on an area's first purchase. With 0 existing and 8 new
		// tiles, threshold 5, 10 per cell and base 100, the cost is 5*10 + 100 = 150, and a refund
		// multiplier of 0.5 makes it 75.
		if (roomDefinition.BaseCost >= 0 && numExistingTiles == 0 && numNewTiles == pricedTiles)
		{
			totalCost += roomDefinition.BaseCost;
		}
		return ApplyRoomRefundMultiplier(roomDefinition, buildLogicConfig, totalCost);
	}

	public static int ApplyRoomRefundMultiplier(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig, int amount)
	{
		// Rounds up: 151 at a multiplier of 0.5 gives 75.5 and returns 76.
		return (int)Math.Ceiling((double)((float)amount * GetRoomRefundMultiplier(roomDefinition, buildLogicConfig)));
	}

	public static int GetCostPerCell(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig)
	{
		// Each step in definition ID adds CostPerDefinitionIDPerCell: a cost of 10 per cell, ID 3
		// and 2 per ID give 16.
		return roomDefinition.CostPerCell + roomDefinition.ID * buildLogicConfig.CostPerDefinitionIDPerCell;
	}

	public static int GetAdditionalCostPerCell(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig)
	{
		// The per-ID step is a fifth of CostPerDefinitionIDPerCell, rounded. With 10 per ID the
		// step is 2, so ID 3 adds 6 to AdditionalCostPerCell.
		return roomDefinition.AdditionalCostPerCell + roomDefinition.ID * Mathf.RoundToInt((float)buildLogicConfig.CostPerDefinitionIDPerCell * 0.2f);
	}

	public static int GetNumCellsThresholdForAdditionalCost(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig)
	{
		// The threshold grows by four times ItemCapacityPerDefinitionID, rounded, for each step in
		// definition ID: 3 per ID and ID 2 add 24 cells.
		return roomDefinition.NumCellsThresholdForAdditionalCost + roomDefinition.ID * Mathf.RoundToInt((float)buildLogicConfig.ItemCapacityPerDefinitionID * 4f);
	}

	public static float GetRoomRefundMultiplier(RoomDefinition roomDefinition, BuildLogicConfig buildLogicConfig)
	{
		ObjectiveDataService objectiveDataService = ServiceLocator.Instance.GetService<ObjectiveDataService>();
		GameItemsConfig gameItemsConfig = ServiceLocator.Instance.GetService<GameItemsConfig>();
		float refundBoost = 0f;
		// The boost applies only when an objective service exists and its current objective is the
		// config's SellAndFocusObjective. Otherwise the definition's RefundMultiplier is returned
		// unchanged; with the boost, a multiplier of 0.5 plus a boost of 0.25 gives 0.75.
		if (objectiveDataService != null && objectiveDataService.currentObjective == gameItemsConfig.SellAndFocusObjective)
		{
			refundBoost += gameItemsConfig.RoomRefundBoost;
		}
		return roomDefinition.RefundMultiplier + refundBoost;
	}

	/// <summary>
	/// Scans every cell of the occupied bounds in local coordinates. Each in-use cell is shifted by
	/// the bounds minimum into world coordinates, and it matches if the coordinate equals that cell
	/// or the cell moved by any of the twelve Diag and Path offsets.
	/// </summary>
	public static bool RoomContainsWorldCoord(FloorAreaInstance floorPlan, GridCoord worldCoord)
	{
		TileCellBounds tileCellBounds = floorPlan.OccupiedGridBounds;
		for (int i = 0; i < tileCellBounds.SizeX; i++)
		{
			for (int j = 0; j < tileCellBounds.SizeY; j++)
			{
				bool cellInUse;
				// Without an occupied-cell set, the build plan's own cell flags decide which cells
				// are in use.
				if (floorPlan.OccupiedCells == null)
				{
					cellInUse = floorPlan.BuildPlan.GetCell(i, j).IsInUse;
				}
				else
				{
					cellInUse = floorPlan.OccupiedCells.Contains(new GridCoord(i, j));
					if (worldCoord.Equals(new GridCoord(i, j)))
					{
						cellInUse = true;
					}
				}
				if (cellInUse)
				{
					GridCoord val = new GridCoord(i, j) + tileCellBounds.Min;
					if (worldCoord.Equals(val)
						|| worldCoord.Equals(val + FloorAreaInstance.DiagUpLeft)
						|| worldCoord.Equals(val + FloorAreaInstance.DiagUpRight)
						|| worldCoord.Equals(val + FloorAreaInstance.DiagDownLeft)
						|| worldCoord.Equals(val + FloorAreaInstance.DiagDownRight)
						|| worldCoord.Equals(val + FloorAreaInstance.PathUp)
						|| worldCoord.Equals(val + FloorAreaInstance.PathUpLeft)
						|| worldCoord.Equals(val + FloorAreaInstance.PathUpRight)
						|| worldCoord.Equals(val + FloorAreaInstance.PathDown)
						|| worldCoord.Equals(val + FloorAreaInstance.PathDownLeft)
						|| worldCoord.Equals(val + FloorAreaInstance.PathDownRight)
						|| worldCoord.Equals(val + FloorAreaInstance.PathLeft)
						|| worldCoord.Equals(val + FloorAreaInstance.PathRight))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Tests nine sample points for each in-use cell: its centre plus the points at half-cell
	/// offsets along and across it. Returns true on the first point whose world position is
	/// strictly closer than radius, so a radius of 0 or less never matches.
	/// </summary>
	public static bool RoomContainsWorldPosition(FloorAreaInstance floorPlan, float3 worldPosition, float radius)
	{
		TileCellBounds occupiedGridBounds = floorPlan.OccupiedGridBounds;
		float3 minPos = floorPlan.WorldOrigin;
		for (int i = 0; i < occupiedGridBounds.SizeX; i++)
		{
			for (int j = 0; j < occupiedGridBounds.SizeY; j++)
			{
				bool cellInUse;
				if (floorPlan.OccupiedCells == null)
				{
					cellInUse = floorPlan.BuildPlan.GetCell(i, j).IsInUse;
				}
				else
				{
					cellInUse = floorPlan.OccupiedCells.Contains(new GridCoord(i, j));
					if ((float)(floorPlan.Anchor.X + j) == math.round(worldPosition.z))
					{
						cellInUse = true;
					}
				}
				if (!cellInUse)
				{
					continue;
				}
				if (math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j - 0.5f, (float)i - 0.5f), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j - 0.5f, (float)i + 0.5f), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j + 0.5f, (float)i - 0.5f), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j + 0.5f, (float)i + 0.5f), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j - 0.5f, (float)i), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j + 0.5f, (float)i), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j, (float)i - 0.5f), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j, (float)i + 0.5f), minPos)) < radius
					|| math.distance(worldPosition, floorPlan.GetWorldPos(new GridPos((float)j, (float)i), minPos)) < radius)
				{
					return true;
				}
			}
		}
		return false;
	}

	public static int GetRoomEntityID(Entity roomEntity)
	{
		// Entity.Null gives -1 without touching the entity manager; any other entity is read
		// through its ECRoom component.
		if (roomEntity == Entity.Null)
		{
			return -1;
		}
		ECRoom component = World.DefaultGameObjectInjectionWorld.EntityManager.GetComponent<ECRoom>(roomEntity);
		return component.RoomID;
	}

	public static int CalculateRoomValue(FloorAreaInstance floorArea, bool ignoreUpgrades)
	{
		// Room contents are included only when the floor area's room is a RoomInstance; otherwise
		// only the definition and tile count are valued.
		if (floorArea.Room is RoomInstance room)
		{
			return CalculateRoomValue(floorArea.RoomDefinition, floorArea.BuildPlan.TileCount, room.GetContents(), bIsRenovation: false, ignoreUpgrades);
		}
		return CalculateRoomValue(floorArea.RoomDefinition, floorArea.BuildPlan.TileCount, null, bIsRenovation: false, ignoreUpgrades);
	}

	public static int CalculateRoomValueNoItems(FloorAreaInstance floorArea)
	{
		return CalculateRoomValue(floorArea.RoomDefinition, floorArea.BuildPlan.TileCount, null, bIsRenovation: false);
	}

	/// <summary>
	/// Sums item refund costs, one amenity cost for each AmenityRole name and, unless renovating,
	/// the tile value plus the definition's additional cost.
	/// </summary>
	public static int CalculateRoomValue(RoomDefinition def, [Optional][DefaultParameterValue(0)] int tileCount, [Optional] List<GameItemInstance> items, bool bIsRenovation = false, bool ignoreUpgrades = false)
	{
		int roomValue = 0;
		if (items != null)
		{
			foreach (GameItemInstance item in items)
			{
				// Refunds are taken with the sell multiplier disabled, and each item's input
				// instances are added as well.
				roomValue += item.GetRefundCost(allowSellMultiplier: false, 0f, -1, ignoreUpgrades ? 1 : (-1));
				for (int i = 0; i < item.GetInputCount(); i++)
				{
					SecondaryItemInstance inputInstance = item.GetInputInstance(i);
					roomValue += inputInstance.GetRefundCost(allowSellMultiplier: false, 0f, -1, ignoreUpgrades ? 1 : (-1));
				}
			}
		}
		// Runs once per enum name, so each role other than Temperature, Noise and Entertainment
		// adds UtilityAmenityCost once.
		foreach (string name in Enum.GetNames(typeof(AmenityRole)))
		{
			switch (Enum.Parse<AmenityRole>(name, ignoreCase: true))
			{
			case AmenityRole.Temperature:
				roomValue += def.TemperatureAmenityCost;
				break;
			case AmenityRole.Noise:
				roomValue += def.NoiseAmenityCost;
				break;
			case AmenityRole.Entertainment:
				roomValue += def.EntertainmentAmenityCost;
				break;
			default:
				roomValue += def.UtilityAmenityCost;
				break;
			}
		}
		// A renovation counts only items and amenity costs.
		if (!bIsRenovation)
		{
			// The tile value already includes the base cost.
			roomValue += GetValueOfTiles(def, ServiceLocator.Instance.BuildLogicConfig, tileCount);
			roomValue += def.AdditionalCost;
		}
		return roomValue;
	}

	public static RoomInstance GetRandomRoomForItem(GameItemDefinition item, int seed)
	{
		return GetRandomRoomForItem(item, default(Entity), seed);
	}

	/// <summary>
	/// Collects rooms whose definition's type ID equals the ECRoom RoomType and whose EDBRooms
	/// buffer holds an entry with the item's ID; the inner break lists each room at most once.
	/// </summary>
	public static RoomInstance GetRandomRoomForItem(GameItemDefinition item, Entity character, int seed)
	{
		EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
		EntityQueryDesc queryDesc = new EntityQueryDesc
		{
			All = new ComponentType[1] { ComponentType.ReadOnly<ECRoom>() }
		};
		NativeArray<Entity> roomEntities = entityManager.CreateEntityQuery(queryDesc).ToEntityArray(Allocator.Temp);
		List<RoomInstance> matchingRooms = new List<RoomInstance>();
		for (int i = 0; i < roomEntities.Length; i++)
		{
			ECRoom ecRoom = entityManager.GetComponent<ECRoom>(roomEntities[i]);
			RoomInstance roomInstanceFromEntity = ServiceLocator.Instance.EntityHandlerService.GetRoomInstanceFromEntity(roomEntities[i]);
			if (roomInstanceFromEntity.Definition.Type.ID == ecRoom.RoomType && entityManager.HasComponent<EDBRooms>(roomEntities[i]))
			{
				DynamicBuffer<EDBRooms> roomsBuffer = entityManager.GetBuffer<EDBRooms>(roomEntities[i], true);
				for (int j = 0; j < roomsBuffer.Length; j++)
				{
					EDBRooms roomsElement = roomsBuffer[j];
					if (roomsElement.RoomID == item.ID)
					{
						matchingRooms.Add(roomInstanceFromEntity);
						break;
					}
				}
			}
		}
		if (matchingRooms.Count <= 0)
		{
			return null;
		}
		// The seed picks by remainder: 3 matches and seed 7 give index 1. A negative seed gives a
		// negative remainder, and indexing the list with it throws.
		return matchingRooms[seed % matchingRooms.Count];
	}

	public static bool HasMissingStaff(Entity room)
	{
		EntityQueryDesc queryDesc = new EntityQueryDesc
		{
			All = new ComponentType[3]
			{
				ComponentType.ReadOnly<ECRoom>(),
				ComponentType.ReadOnly<ECStaffingRequirements>(),
				ComponentType.ReadOnly<ECStaffPlacementHandler>()
			},
			None = new ComponentType[2] { ComponentType.ReadOnly<ECBuildPlanIssueContainer>(), ComponentType.ReadOnly<ECToBeDestroyed>() }
		};
		EntityQuery query = World.DefaultGameObjectInjectionWorld.EntityManager.CreateEntityQuery(queryDesc);
		// The result is true when at least one entity has ECRoom, staffing requirements and a
		// staff placement handler, with neither a build-plan issue nor pending destruction, and
		// the given room is not among those entities. If no entity matches, the result is false
		// for any room.
		bool anyMatchingRooms = query.CalculateEntityCount() > 0;
		bool roomMatches = query.ToEntityArray(Allocator.Temp).Contains(room);
		return anyMatchingRooms && !roomMatches;
	}

	public static bool ShouldShowMissingStaffStatusIcon(RoomInstance room)
	{
		// Only a room that isn't open and is below its minimum size shows the icon; an open room
		// never does.
		if (room.OperationalState != RoomInstance.RoomOperationalState.Open)
		{
			return room.RoomSizing == RoomInstance.RoomSizingState.BelowMinimum;
		}
		return false;
	}

	/// <summary>
	/// Marks the room closed and disables the instances of its placed items and secondary items;
	/// placed staff are not changed.
	/// </summary>
	public static void OnRoomClosed(RoomInstance room)
	{
		EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
		room.OperationalState = RoomInstance.RoomOperationalState.Closed;
		RoomItemHandler component = entityManager.GetComponent<RoomItemHandler>(room.Entity);
		foreach (Entity placedItemEntity in component.PlacedItemEntities)
		{
			if (entityManager.HasComponent<ECPlacedItem>(placedItemEntity))
			{
				ECPlacedItem eCPlacedItem = entityManager.GetComponentData<ECPlacedItem>(placedItemEntity);
				ServiceLocator.Instance.DefinitionsService.GetGameItemInstance(eCPlacedItem.ItemID).IsDisabled = true;
			}
			if (entityManager.HasComponent<ECPlacedSecondaryItem>(placedItemEntity))
			{
				ECPlacedSecondaryItem eCPlacedSecondaryItem = entityManager.GetComponentData<ECPlacedSecondaryItem>(placedItemEntity);
				ServiceLocator.Instance.DefinitionsService.GetGameItemInstance(eCPlacedSecondaryItem.ItemID).IsDisabled = true;
			}
		}
	}

	public static void SelectRoomsOfType(RoomType[] roomTypes, RoomType[] excludedRoomTypes, [In] ref List<RoomInstance> result)
	{
		// Appends to result without clearing it, and matches types through IsSubTypeOf.
		SelectRoomsOfTypeImpl(roomTypes, excludedRoomTypes, ref result, roomsOnly: false);
	}

	public static void SelectRoomsOnlyOfType(RoomType[] roomTypes, RoomType[] excludedRoomTypes, [In] ref List<RoomInstance> result)
	{
		// Matches only rooms whose type ID equals a non-subtype entry in roomTypes, instead of
		// following IsSubTypeOf.
		SelectRoomsOfTypeImpl(roomTypes, excludedRoomTypes, ref result, roomsOnly: true);
	}

	/// <summary>
	/// A null or empty roomTypes means no inclusion filter. When both filters are null every room
	/// instance is added, including those whose definition type isn't a RoomType; every other
	/// branch requires a RoomType.
	/// </summary>
	private static void SelectRoomsOfTypeImpl(RoomType[] roomTypes, RoomType[] excludedRoomTypes, [In] ref List<RoomInstance> results, bool roomsOnly)
	{
		ReadOnlySpan<RoomInstance> managedObjects = ServiceLocator.Instance.DefinitionsService.GetAllRoomInstancesSpan();
		if (roomTypes != null && roomTypes.Length != 0)
		{
			if (excludedRoomTypes != null)
			{
				if (roomsOnly)
				{
					foreach (RoomInstance room in managedObjects)
					{
						// A room must match an included entry by exact ID, and it is dropped if
						// any excluded type has the same ID.
						if (room.Definition.Type is RoomType && Array.Exists(roomTypes, (RoomType x) => x.ID == room.RoomType && !x.IsSubType) && !Array.Exists(excludedRoomTypes, (RoomType x) => x.ID == room.RoomType))
						{
							results.Add(room);
						}
					}
					return;
				}
				foreach (RoomInstance room in managedObjects)
				{
					if (room.Definition.Type is RoomType roomType && roomType.IsSubTypeOf(roomTypes) && !roomType.IsSubTypeOf(excludedRoomTypes))
					{
						results.Add(room);
					}
				}
				return;
			}
			if (roomsOnly)
			{
				foreach (RoomInstance room in managedObjects)
				{
					if (room.Definition.Type is RoomType && Array.Exists(roomTypes, (RoomType x) => x.ID == room.RoomType && !x.IsSubType))
					{
						results.Add(room);
					}
				}
				return;
			}
			foreach (RoomInstance room in managedObjects)
			{
				if (room.Definition.Type is RoomType roomType && roomType.IsSubTypeOf(roomTypes))
				{
					results.Add(room);
				}
			}
			return;
		}
		if (excludedRoomTypes == null)
		{
			foreach (RoomInstance room in managedObjects)
			{
				results.Add(room);
			}
			return;
		}
		// Without included types, both modes exclude by exact ID only, so a room whose type ID
		// differs from every excluded entry is kept.
		if (roomsOnly)
		{
			foreach (RoomInstance room in managedObjects)
			{
				if (room.Definition.Type is RoomType && !Array.Exists(excludedRoomTypes, (RoomType x) => x.ID == room.RoomType))
				{
					results.Add(room);
				}
			}
			return;
		}
		foreach (RoomInstance room in managedObjects)
		{
			if (room.Definition.Type is RoomType && !Array.Exists(excludedRoomTypes, (RoomType x) => x.ID == room.RoomType))
			{
				results.Add(room);
			}
		}
	}

	public static RoomType GetRoomTypeByID(int roomTypeID)
	{
		// Looks the ID up in the RoomTypeDatabase held by the definitions service.
		ServiceLocator instance = ServiceLocator.Instance;
		DefinitionsService service = instance.GetService<DefinitionsService>();
		RoomTypeDatabase roomTypeDatabase = service.GetDefinitionDatabase<RoomTypeDatabase>();
		return roomTypeDatabase.Find(roomTypeID);
	}
}
