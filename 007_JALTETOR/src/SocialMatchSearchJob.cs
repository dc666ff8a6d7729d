/*
 * Runs a throttled social-match search. ESSocialMatchSearch counts frames and, when its next
 * scheduled frame arrives, snapshots candidates into a SocialMatchQuery. It then schedules a
 * SocialMatchSearchJob with that snapshot, fresh ignore and result lists, and the settings map.
 * The settings map is built in OnPostLoad with one persistent entry and released in OnDestroy.
 * SocialMatchUtils.SetMatch writes a locked match directly through the default world's
 * EntityManager, and SocialMatchTuple describes an unordered pair of characters.
 */
#nullable disable
using System;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine.Assertions;
using Unity.Jobs;

namespace JALTETOR;

public static class SocialMatchUtils
{
    public static void SetMatch(Entity character, Entity item, BELLENO.Core.GOOSE.GraphDefinition graph)
    {
        var graphId = graph.ID;
        var entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
        // Overwrites the character's ECSocialMatch with a fully locked match that points at the
        // item and graph; SetComponentData requires the component to be present already.
        entityManager.SetComponentData(character, new ECSocialMatch {
            StudentOrGenericTutorial = item,
            Lock = ECSocialMatch.LockFlags.Full,
            Graph = graphId
        });
    }
}

public partial class ESSocialMatchSearch : SystemBase, BELLENO.Core.ISystemPauseWithGame, BELLENO.Core.ISystemPostLoad
{
    private int _updateFrameCount;
    private int _nextUpdateFrame;
    private NativeHashMap<int, SocialMatchmakingSettings> _settings;
    public static NativeList<SocialMatchTuple> SearchMatches;

    protected override void OnCreate()
    {
        // Random.Range with ints excludes the upper bound, so the first search lands on a frame
        // from 0 to 59.
        _nextUpdateFrame = UnityEngine.Random.Range(0, 60);
        RequireForUpdate<ESTimeController>();
        RequireForUpdate<ECBrainStateMachine>();
    }

    public void OnPostLoad()
    {
        var key = BELLENO.Core.GOOSE.StringHashExtensions.GetStableHash("MainMenu/Socialise_Invitation");
        // The persistent allocation lives until OnDestroy disposes it; its key is the stable hash
        // of the invitation path string.
        _settings = new NativeHashMap<int, SocialMatchmakingSettings>(2, Allocator.Persistent)
        {
            {
                key,
                new SocialMatchmakingSettings
                {
                    AllowDifferentRoom = false,
                    AllowIgnore = false,
                    MatchDefinition = false,
                    AllowAnonymous = true,
                    AllowMultipleGuests = false,
                    AllowSocialBranch = false,
                    SecondaryActionFilter = true,
                    SearchRange = 5f,
                    SearchFrequency = 2f,
                    SearchEvent = "Event_Room_Invite_Student"
                }
            }
        };
    }

    protected override void OnDestroy()
    {
        _settings.Dispose();
    }

    [BurstCompile]
    protected override void OnUpdate()
    {

        // Equality is tested, so the search runs only on the exact frame the counter reaches.
        if (_nextUpdateFrame == _updateFrameCount)
        {
            var enumerator = _settings.GetEnumerator();
            // Only the first entry is read; with the single entry added in OnPostLoad, that entry
            // is the invitation settings.
            enumerator.MoveNext();
            var current = enumerator.Current.Value;
            var dependsOn = Dependency;
            SocialMatchSearchJob jobData = new()
            {
                Query = GetSocialMatchQuery(in current),
                Ignore = new NativeList<Entity>(Allocator.TempJob),
                Results = new NativeList<SocialMatchTuple>(Allocator.TempJob),
                Settings = _settings
            };

            Dependency = jobData.Schedule(dependsOn);
            // The lists are disposed after the job finishes, and those disposals become the
            // system's dependency.
            Dependency = JobHandle.CombineDependencies(jobData.Ignore.Dispose(Dependency), jobData.Results.Dispose(Dependency));
            // Multiplies SearchFrequency by 60 frames; with 2, a search on frame 17 schedules the
            // next one for frame 137.
            _nextUpdateFrame = _updateFrameCount + (int)(60.0 * current.SearchFrequency);
        }

        _updateFrameCount++;
    }

    /// <summary>
    /// The characters that can be matched (position, room, match state, controller) and, beside
    /// them, the attributes and action evaluators the settings compare.
    /// </summary>
    private SocialMatchQuery GetSocialMatchQuery(in SocialMatchmakingSettings settings)
    {
        EntityQuery query = GetEntityQuery(ComponentType.ReadOnly<ECTransform>(), ComponentType.ReadOnly<ECRoomOccupant>(),
            ComponentType.ReadOnly<ECInteractionControllerSimple>(), ComponentType.ReadOnly<ECSocialMatch>());
        EntityQuery optionalQuery = GetEntityQuery(ComponentType.ReadOnly<ECCharacterAttributes>(), ComponentType.ReadOnly<ECActionEvaluator>());
        return new SocialMatchQuery(query, optionalQuery);
    }
}

[BurstCompile(FloatPrecision.Medium, FloatMode.Fast, CompileSynchronously = true)]
public struct SocialMatchSearchJob : IJob
{
    public SocialMatchQuery Query;
    public NativeList<Entity> Ignore;
    public NativeList<SocialMatchTuple> Results;
    public NativeHashMap<int, SocialMatchmakingSettings> Settings;

    [BurstCompile(FloatPrecision.Medium, FloatMode.Fast, CompileSynchronously = true)]
    public void Execute()
    {
    }
}
public struct SocialMatchTuple : IEquatable<SocialMatchTuple>
{
    public Entity Char1;
    public float3 Pos1;
    public Entity Char2;
    public float3 Pos2;
    public Entity Room;

    public bool Equals(SocialMatchTuple other)
    {
        // Order-insensitive: (A, B) equals (B, A), and positions and Room are not compared.
        if (!(Char1 == other.Char1) && !(Char1 == other.Char2))
            return false;
        return Char2 == other.Char1 || Char2 == other.Char2;
    }

    public override int GetHashCode()
    {
        // XOR is symmetric, so swapped pairs hash the same, which matches Equals.
        return Char1.Index ^ Char1.Version ^ Char2.Index ^ Char2.Version;
    }
}
