/*
 * Snapshots the candidate characters for social matching into TempJob native arrays taken from two
 * entity queries, so a job can read them without going through the entity manager. The main query
 * supplies entities, transforms, room occupancy, interaction controllers and match state; the
 * second supplies entities, character attributes and action evaluators. Each constructed value
 * owns eight arrays that are only released by calling Dispose with the handle of any job that
 * reads them. IsMatching tests one indexed candidate against a position and a set of matchmaking
 * settings.
 */
#nullable disable
using System;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

public struct SocialMatchQuery
{
    public NativeArray<Entity> EntityArray;
    public NativeArray<ECTransform> TransformArray;
    public NativeArray<ECRoomOccupant> OccupantArray;
    public NativeArray<ECSocialMatch> MatchArray;
    private NativeArray<ECInteractionControllerSimple> ControllerArray;
    private NativeArray<Entity> OptionalEntityArray;
    private NativeArray<ECCharacterAttributes> OptionalAttributeArray;
    public NativeArray<ECActionEvaluator> OptionalActionArray;

    public SocialMatchQuery(EntityQuery query, EntityQuery optionalQuery)
    {
        NativeArray<Entity> entityArray = query.ToEntityArray(Allocator.TempJob);
        NativeArray<Entity> entityArray2 = optionalQuery.ToEntityArray(Allocator.TempJob);
        NativeArray<ECTransform> componentDataArray = query.ToComponentDataArray<ECTransform>(Allocator.TempJob);
        NativeArray<ECRoomOccupant> componentDataArray2 = query.ToComponentDataArray<ECRoomOccupant>(Allocator.TempJob);
        NativeArray<ECCharacterAttributes> componentDataArray3 = optionalQuery.ToComponentDataArray<ECCharacterAttributes>(Allocator.TempJob);
        NativeArray<ECInteractionControllerSimple> componentDataArray4 = query.ToComponentDataArray<ECInteractionControllerSimple>(Allocator.TempJob);
        NativeArray<ECActionEvaluator> componentDataArray5 = optionalQuery.ToComponentDataArray<ECActionEvaluator>(Allocator.TempJob);
        NativeArray<ECSocialMatch> componentDataArray6 = query.ToComponentDataArray<ECSocialMatch>(Allocator.TempJob);
        EntityArray = entityArray;
        OptionalEntityArray = entityArray2;
        TransformArray = componentDataArray;
        OccupantArray = componentDataArray2;
        OptionalAttributeArray = componentDataArray3;
        ControllerArray = componentDataArray4;
        OptionalActionArray = componentDataArray5;
        MatchArray = componentDataArray6;
    }

    public JobHandle Dispose(JobHandle dependency)
    {
        // Each Dispose(dependency) schedules a release after the given handle; combining them
        // means the returned handle completes only after all eight arrays are freed.
        dependency = JobHandle.CombineDependencies(dependency, EntityArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, OptionalEntityArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, TransformArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, OccupantArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, OptionalAttributeArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, ControllerArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, OptionalActionArray.Dispose(dependency));
        dependency = JobHandle.CombineDependencies(dependency, MatchArray.Dispose(dependency));
        return dependency;
    }

    [BurstCompile]
    public bool IsMatching(int compareIndex, in Entity inRoom, int definitionID, ECTransform transform, SocialMatchmakingSettings settings, in NativeList<Entity> ignore)
    {
        // The length check keeps compareIndex inside the attribute array, which comes from the
        // second query; past its end the definition test is skipped.
        if (settings.MatchDefinition && compareIndex < OptionalAttributeArray.Length &&
            OptionalAttributeArray[compareIndex].DefinitionID != definitionID)
            return false;
        // Requires the same room, a candidate strictly to the right on x, and a distance within
        // SearchRange. For example, position x 2, candidate x 5 and range 5 give a distance of 3
        // and a match.
        return OccupantArray[compareIndex].Room == inRoom &&
               transform.Value.pos.x.CompareTo(TransformArray[compareIndex].Value.pos.x) < 0 &&
               Mathf.Abs(transform.Value.pos.x - TransformArray[compareIndex].Value.pos.x) <
               settings.SearchRange;
    }
}
