/*
 * Runs a timed build effect for floor areas. On each update the system adds frame time to every
 * effect entity not yet tagged finished. While time remains it either scales item LOD parts (plot
 * effects) or sets construction materials on placement items (other effects). Once elapsed time
 * reaches the expected lifetime it restores scale, clears the area's construction state and tags
 * the entity so the query skips it from then on. Non-plot effects run only when a genome rollback
 * value is positive and the area has construction state, a blueprint and writable resources.
 */
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.Entities;
using Unity.Collections;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

public class ESAreaBuildEffect : SystemBase
{
    /// <summary>
    /// Holds the query of the ForEach below, which covers entities with ECManagedEntityRef and
    /// ECAreaBuildEffect but without ECAreaBuildEffectFinishedOnce; RemoveConstructionEffect reads
    /// it from the system instance.
    /// </summary>
    private EntityQuery areaEffectQuery;
    private ProfilerMarker marker;

    protected override void OnUpdate()
    {
        float deltaTime = Time.DeltaTime;

        // Read once per update: with the default 0 the value is not above zero, so non-plot
        // effects stay off unless the genome supplies a positive value.
        bool bUseFloorTileConstructionEffect =
            MetaGameUtility.GetDclrRollbackValueFromGenome(GameSession.MetaGameState.Instance.ActiveGenome,
                "t.feature.floor_tile_construction_effect_initial.client",
                0.0f) > 0;

        Entities
            .WithNone<ECAreaBuildEffectFinishedOnce>()
            .WithStoreEntityQueryInField(ref areaEffectQuery)
            .WithStructuralChanges()
            .WithoutBurst()
            .ForEach((Entity entity, ref ECManagedEntityRef managedRef, ref ECAreaBuildEffect ecAreaBuildEffect) =>
             {
                 FloorAreaInstance floorAreaInstance = managedRef.GetComponent<FloorAreaInstance>(ref ecAreaBuildEffect.floorAreaHandle);
                 // Without a resolved floor area the effect is left untouched, so its elapsed time
                 // does not advance.
                 if (floorAreaInstance == null)
                 {
                     return;
                 }

                 bool bIsPlotBuildEffectType = ecAreaBuildEffect.buildEffectTypeID == FloorAreaData.BUILD_EFFECT_TYPE_PLOT;

                 if (!bIsPlotBuildEffectType)
                 {
                     if (!bUseFloorTileConstructionEffect)
                     {
                         return;
                     }

                     // A non-plot effect missing any of these is frozen: it returns before its
                     // elapsed time is advanced.
                     if (floorAreaInstance.ConstructionGridMapState == null ||
                         !floorAreaInstance.BlueprintID.HasValue ||
                         floorAreaInstance.GridWritableResources.Count == 0)
                     {
                         return;
                     }
                 }

                 // The copy is written back through the ref parameter so the component keeps the
                 // new elapsed time; the helpers receive the copy by value.
                 ECAreaBuildEffect effect = ecAreaBuildEffect;
                 effect.lifetimeElapsed += deltaTime;
                 ecAreaBuildEffect = effect;

                 // Example: with lifetimeExpected 2 and 0.5 s frames, elapsed 0.5, 1.0 and 1.5
                 // process item effects, and at 2.0 the effect ends.
                 if (effect.lifetimeElapsed >= effect.lifetimeExpected)
                 {
                     ResetItemEffects(effect, floorAreaInstance, bIsPlotBuildEffectType);
                     EndEffect(effect, floorAreaInstance, bIsPlotBuildEffectType);
                     // Adding the tag removes the entity from the WithNone query, so the finishing
                     // steps run once per entity.
                     EntityManager.AddComponentData(entity, new ECAreaBuildEffectFinishedOnce { IsFinished = true, });
                 }
                 else
                 {
                     ProcessItemEffects(effect, floorAreaInstance, bIsPlotBuildEffectType);
                 }
             })
            .Run();
    }

    /// <summary>
    /// Forces a non-plot finish for the query entity whose managed ID matches the floor area, then
    /// stores the updated component on floorArea.Entity, which must already have ECAreaBuildEffect.
    /// If no entity matches, nothing is written.
    /// </summary>
    public static void RemoveConstructionEffect(FloorAreaInstance floorArea)
    {
        Entity buildingEntity = floorArea.Entity;
        ECAreaBuildEffect newEffect = World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<ECAreaBuildEffect>(buildingEntity);
        int entityID = -1;

        foreach (Entity entity in World.DefaultGameObjectInjectionWorld.GetExistingSystem<ESAreaBuildEffect>().areaEffectQuery.ToEntityArray(Allocator.Temp))
        {
            if (World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<ECManagedEntityRef>(entity).ID == floorArea.ID)
            {
                entityID = entity.Index;
                newEffect.lifetimeElapsed = newEffect.lifetimeExpected;

                // False is passed whatever the stored type ID is, so ResetItemEffects does nothing
                // here and EndEffect always clears construction state.
                ResetItemEffects(newEffect, floorArea, false);
                EndEffect(newEffect, floorArea, false);
                World.DefaultGameObjectInjectionWorld.EntityManager.AddComponentData(entity, new ECAreaBuildEffectFinishedOnce { IsFinished = true, });
                break;
            }
        }

        if (entityID != -1)
        {
            World.DefaultGameObjectInjectionWorld.EntityManager.SetComponentData(buildingEntity, newEffect);
        }
    }

    /// <summary>
    /// Plot effects need no cleanup here. Otherwise the first writable resource's material is
    /// applied to the build and occupation grids before the list is emptied.
    /// </summary>
    private static void EndEffect(ECAreaBuildEffect ecAreaBuildEffect, FloorAreaInstance floorArea, bool bIsPlotBuildEffectType)
    {
        if (!bIsPlotBuildEffectType)
        {
            floorArea.ConstructionGridMapState = null;
            floorArea.BlueprintID = null;

            if (floorArea.GridWritableResources.Count > 0)
            {
                floorArea.GridWritableResources[0].SetMaterialOnGridMaps(floorArea.BuildGrid, floorArea.OccupationGrid);
                floorArea.GridWritableResources.Clear();
            }
        }
    }

    private static void ProcessItemEffects(ECAreaBuildEffect ecAreaBuildEffect, FloorAreaInstance floorArea, bool bIsPlotBuildEffectType)
    {
        List<GameItemInstance> lList = GetItemsToScale(floorArea, bIsPlotBuildEffectType);
        foreach (GameItemInstance lGameItemInstance in lList)
        {
            LODManager lLODManager = lGameItemInstance.IndividualGameObjectInstance.LODManager;
            if (lLODManager == null || !lLODManager.AreAllPartsCreated)
            {
                continue;
            }

            // Elapsed divided by expected lifetime, the same fraction for every item; it drives
            // both the scale and the material progress.
            float effectProgressPercent = ecAreaBuildEffect.lifetimeElapsed / ecAreaBuildEffect.lifetimeExpected;

            if (bIsPlotBuildEffectType)
            {
                // Example: progress 0.3 gives 0.05, 0.5 gives 0, 0.75 gives 0.5 and 1.0 gives 1.0.
                float lScale = effectProgressPercent >= 0.5f
                    ? 2.0f * (effectProgressPercent - 0.5f)
                    : 0.05f;

                foreach (LODManagerPart part in lLODManager.AllParts)
                {
                    part.ObjectInstance.EntityManager.SetComponentData(part.ECComponentRef.PartEntity, new EPLODScale { Value = lScale, });
                }
            }
            else if (floorArea.GridWritableResources.Count > 0 && floorArea.ConstructionGridMapState != null)
            {
                // Items are skipped until their LOD parts exist, so late-loading items join
                // partway through.
                lGameItemInstance.SetMaterialOnAllParts(floorArea.ConstructionGridMapState, effectProgressPercent);
            }
        }
    }

    /// <summary>
    /// Only plot effects changed scale, so only they are reset to 1; for other effects this does
    /// nothing.
    /// </summary>
    private static void ResetItemEffects(ECAreaBuildEffect ecAreaBuildEffect, FloorAreaInstance floorArea, bool bIsPlotBuildEffectType)
    {
        if (bIsPlotBuildEffectType)
        {
            List<GameItemInstance> lList = GetItemsToScale(floorArea, true);
            foreach (GameItemInstance lGameItemInstance in lList)
            {
                LODManager lLODManager = lGameItemInstance.IndividualGameObjectInstance.LODManager;
                if (lLODManager == null || !lLODManager.AreAllPartsCreated)
                {
                    continue;
                }

                foreach (LODManagerPart part in lLODManager.AllParts)
                {
                    part.ObjectInstance.EntityManager.SetComponentData(part.ECComponentRef.PartEntity, new EPLODScale { Value = 1.0f, });
                }
            }
        }
    }
    
    private static List<GameItemInstance> GetItemsToScale(FloorAreaInstance floorArea, bool bIsPlotBuildEffectType)
    {
        // Plot effects use a copy of the area's items plus each boundary wall's foundation item;
        // other effects use the game item of each placement.
        List<GameItemInstance> lList = bIsPlotBuildEffectType
            ? new List<GameItemInstance>(floorArea.ItemInstances)
            : floorArea.PlacementInstances.Select(x => x.GameItem).ToList();
        if (bIsPlotBuildEffectType)
        {
            List<GameItemInstance> lBoundaryWallInstances = floorArea.BoundaryWalls.Select(x => x.FoundationPlacementInstance.GameItem).ToList();
            lList.AddRange(lBoundaryWallInstances);
        }

        return lList;
    }
}
