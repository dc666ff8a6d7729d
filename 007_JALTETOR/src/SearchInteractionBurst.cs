/*
 * Declares a Unity job struct whose public fields carry inputs: character attributes, the current
 * interaction, a select method, parameters, a random generator, room-use data and a
 * pending-locator list. Other public fields carry results: score, interaction, its data, room, and
 * a queue of locators. Its private check helpers return either an InteractionCheckResult or a bool
 * with an out value. CFESearchInteraction sits in the job's CFE field and groups the read-only
 * component lookups and per-interaction arrays the job reads.
 */
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Mathematics;
using UnityEngine;

using static Unity.Mathematics.math;
using float3 = Unity.Mathematics.float3;
using Random = Unity.Mathematics.Random;

namespace JALTETOR
{
    /// <summary>
    /// Implementing IJob lets the job system run Execute on a worker thread. The struct is copied
    /// when scheduled, so only native containers such as PendingLocatorCache share memory with the
    /// caller. Values written to ordinary fields inside the job stay in that copy.
    /// </summary>
    public struct SearchInteractionBurst : IJob
    {
        /// <summary>
        /// Each value has a fixed integer, and Success is 0. As a result,
        /// default(InteractionCheckResult) reads as Success, and any non-zero value is a
        /// non-success outcome.
        /// </summary>
        public enum InteractionCheckResult
        {
            Success = 0,
            CannotQueue = 1,
            NotValid = 2,
            WrongName = 3,
            WrongTag = 4,
            EmptyRoomList = 5,
            NotInARoom = 6,
            WrongRoom = 7,
            TooFar = 8,
            NotInAssignment = 9,
            Ignored = 10,
            PendingLocator = 11,
            IgnoreLastStarted = 12,
            CantUseRoom = 13,
            NullRoom = 14
        }

        public ECCharacterAttributes Attributes;

        public Entity CurrentInteraction;

        public Entity NodeEntity;
		
        public SelectMethod Select;

        public InteractionSearchParams Params;

        /// <summary>
        /// Unity.Mathematics.Random is a value type that holds its own state, so draws made on the
        /// job's copy do not advance the caller's generator.
        /// </summary>
        public Random Random;

        public CFESearchInteraction CFE;

        public CanUseRoomData CanUseRoom;

        public ActivitySelectionConfigData ActivitySelectionConfigData;

        /// <summary>
        /// A NativeList is a handle to native memory, so the job and the code that scheduled it see
        /// the same contents. It must be disposed by whoever allocated it.
        /// </summary>
        public NativeList<Entity> PendingLocatorCache;

        private NativeList<Entity> _itemsCache;

        private NativeList<Entity> _roomsCache;

        private float _bestRandom;

        private Entity _currentLocator;

        private float _ignoredBestScore;

        public float OutScore;
		
        public Entity OutInteraction;
		
        public ECInteraction OutInteractionData;

        public int EMPTY_HASH;

        /// <summary> The outcome of a search: what it found, at which locator, in which room, and the locators still queued. </summary>
        public CriterionResponse OutType;

        public Entity OutRoom;

        public System.Collections.Generic.Queue<Entity> OutLocators;

        /// <summary>
        /// The : this() call zero-initializes every field first, so fields other than the four
        /// assigned here start as Entity.Null, zero or null. The queue is a reference type, so the
        /// caller and this struct share one queue object.
        /// </summary>
        public SearchInteractionBurst(CriterionResponse type, Entity identifier, Entity room, System.Collections.Generic.Queue<Entity> locators) : this()
        {
            OutType = type;
            OutInteraction = identifier;
            OutRoom = room;
            OutLocators = locators;
        }

        public void ConvertFromActivity()
        {
        }

        public void Execute()
        {
        }
        
        public void DisplayDebug()
        {
        }
        
        private void FindClosestInArea()
        {
        }

        private void FindRandomInArea()
        {
        }

        private void FindBestInArea()
        {
        }

        private void FindFastestInArea()
        {
        }

        private void FindWeightedRandomInArea()
        {
        }

        private void FindRandomByNeedScoreInArea()
        {
        }

        private void BuildRoomsCache()
        {
        }
        
        private void FindClosestInItemAndChildren()
        {
        }

        private void FindRandomInItemAndChildren()
        {
        }
        
        private void FindBestInItemAndChildren()
        {
        }
        
        private void FindFastestInItemAndChildren()
        {
        }
        
        private void BuildItemsCache()
        {
        }
        
        private static bool CheckItem(ECInteraction interaction, NativeList<Entity> items)
        {
            return default;
        }
        
        /// <summary>
        /// C# requires both out values to be set on every return path, so callers may read them
        /// even when the result is not Success.
        /// </summary>
        private InteractionCheckResult CheckBasics(int nativeIndex, Entity interactionEntity, InteractionSearchParams parameters, out ECInteraction interaction, out ECGameItem item)
        {
            interaction = default;
            item = default;
            return default;
        }
        
        private bool CheckClosest(ECTransform transform, Entity room, float bestDistance, out float sqrDist)
        {
            sqrDist = default;
            return default;
        }
        
        private static InteractionCheckResult CheckRoom(Entity roomEntity, NativeList<Entity> rooms)
        {
            return default;
        }
        
        private InteractionCheckResult CheckAdditionalForRoom(Entity interactionEntity, ECTransform transform, ECGameItem item, in Entity roomEntity)
        {
            return default;
        }
        
        private InteractionCheckResult CheckIgnores(ECInteraction interaction, Entity interactionEntity)
        {
            return default;
        }
        
        private bool CheckRandom(in float weight, out float random)
        {
            random = default;
            return default;
        }
        
        private bool CheckScore(Entity interactionEntity, ECInteraction interactionData, float bestScore, float sqrRadius, ECTransform interactionTransform, Entity interactionRoomEntity, ECInteractionValid interactionValid, ECFunctional interactionFunctional, out float score)
        {
            score = default;
            return default;
        }
        
        private bool CheckSpeed(Entity interactionEntity, ECInteraction interactionData, float bestScore, float sqrRadius, ECTransform interactionTransform, Entity interactionRoomEntity, ECInteractionValid interactionValid, ECFunctional interactionFunctional, out float score)
        {
            score = default;
            return default;
        }
        
        private static float ApproximateSqrDistance2D(Entity roomFrom, Entity roomTo, Unity.Mathematics.float3 positionFrom, Unity.Mathematics.float3 positionTo, BufferFromEntity<EDBDoorLink> dbfeDoor)
        {
            return default;
        }
        
        private float CalculateScoreWithLocation(Entity interactionEntity, ECInteraction interactionData, ECInteractionValid interactionValid, ECFunctional interactionFunctional, float sqrDistance, float sqrRadius, bool speedOnly = false)
        {
            return default;
        }
        
        private float CalculateScoreNoLocation(Entity interactionEntity, ECInteraction interactionData, DynamicBuffer<EDBAttributeScore> interactionScores, in ECInteractionValid interactionValid, in ECFunctional interactionFunctional, ECGameItemInteractions itemInteractions, DynamicBuffer<EDBInteraction> interactions, bool speedOnly)
        {
            return default;
        }
        
        private float CalculateScoreBase(ECInteraction interactionData, DynamicBuffer<EDBAttributeScore> interactionScores)
        {
            return default;
        }
        
        private float CalculateWeightWithLocation(ECInteraction interactionData, ECInteractionValid interactionValid, ECFunctional interactionFunctional, DynamicBuffer<EDBInteraction> interactions, float sqrDistance, float sqrRadius)
        {
            return default;
        }
    }

    public struct CFESearchInteraction
    {
        /// <summary>
        /// ReadOnly tells the job safety system that these containers are only read, so several
        /// jobs may read the same data at once, and writing through one of them inside a job is
        /// rejected. Lookups of this kind are obtained from a system and are valid only for the
        /// update in which they were obtained.
        /// </summary>
        [ReadOnly]
        public CFECanEnterRoom CFEEnterRoom;
        
        [ReadOnly]
        public ComponentDataFromEntity<ECActivity> CFEActivity;

        [ReadOnly]
        public ComponentDataFromEntity<ECRoomOccupantSimple> CFERoomOccupantSimple;

        [ReadOnly]
        public ComponentDataFromEntity<ECCharacter> CFECharacter;

        [ReadOnly]
        public ComponentDataFromEntity<ECInteraction> CFEInteraction;

        [ReadOnly]
        public BufferFromEntity<EDBSubRoom> DBFESubRoom;

        [ReadOnly]
        public BufferFromEntity<EDBDoorLink> DBFERoomDoor;

        [ReadOnly]
        public BufferFromEntity<EDBChildItem> DBFEChildItems;

        [ReadOnly]
        public ComponentDataFromEntity<ECGameItem> CFEItemData;

        [ReadOnly]
        public BufferFromEntity<EDBSocialGroupMember> DBFEItemSocialGroup;

        [ReadOnly]
        public ComponentDataFromEntity<ECGameItemInteractions> CFEItemInteractions;

        [ReadOnly]
        public BufferFromEntity<EDBAttributeScore> DBFEInteractionScores;

        [ReadOnly]
        public BufferFromEntity<EDBInteraction> DBFEItemInteractionRefs;

        [ReadOnly]
        public ComponentDataFromEntity<ECTransform> CFETransform;

        /// <summary>
        /// These are separate arrays with one component type each. For one index to describe a
        /// single interaction across them, they must have equal length and the same entity order.
        /// </summary>
        [ReadOnly]
        public NativeArray<Entity> InteractsEntity;

        [ReadOnly]
        public NativeArray<ECInteraction> InteractsData;

        [ReadOnly]
        public NativeArray<ECRoomOccupantSimple> InteractsRoomOccupant;

        [ReadOnly]
        public NativeArray<ECTransform> InteractsTransform;

        [ReadOnly]
        public NativeArray<ECFunctional> InteractsFunctional;

        [ReadOnly]
        public NativeArray<ECInteractionValid> InteractsValid;

        [ReadOnly]
        public BufferFromEntity<EDBQueueMember> DBFELocatorQueue;

        [ReadOnly]
        public ComponentDataFromEntity<ECInteractionLocator> CFELocator;

        [ReadOnly]
        public ComponentDataFromEntity<ECActivitySubGroup> CFESubGroup;

        /// <summary>
        /// The outcome of the last search: whether it found or requested a target, the locator found,
        /// the room it is in, and the locators still queued in the order they were found.
        /// </summary>
        public CriterionResponse Type;

        public Entity Identifier;

        public Entity Room;

        /// <summary>
        /// The queue is created on first read. Because this is a struct, copies taken before that
        /// read each create their own queue, while copies taken after it share the same queue
        /// object.
        /// </summary>
        public System.Collections.Generic.Queue<Entity> Locators => _locators ??= new System.Collections.Generic.Queue<Entity>();

        private System.Collections.Generic.Queue<Entity> _locators;
        
        /// <summary>
        /// The : this() call zero-initializes the struct, so _locators starts null until Locators
        /// is first read.
        /// </summary>
        public CFESearchInteraction(SystemBase system) : this()
        {
        }

        public CFESearchInteraction UpdateAndReturn(SystemBase system)
        {
            return default;
        }

        public void Dispose()
        {
        }
    }
}
