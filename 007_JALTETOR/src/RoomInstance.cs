using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// A room built in the level: its definition, state, floor areas, occupants and queue. Every
    /// room made is kept in a registry so rooms of one type can be found.
    /// </summary>
    public partial class RoomInstance
    {
        public class ZoningInfo
        {
            public Unity.Entities.Entity Zone;
        }

        public class RoomingInfo
        {
            public Unity.Entities.Entity Room;

            public struct CleaningCost
            {
                public float Time;
            }

            public CleaningCost ComputeCleaningCost(Unity.Entities.Entity room) => default(CleaningCost);
        }

        /// <summary>
        /// The entities that make up the room, first one leading.
        /// </summary>
        public class EntityGroup
        {
            public readonly System.Collections.Generic.List<Unity.Entities.Entity> Entities = new System.Collections.Generic.List<Unity.Entities.Entity>();

            public Unity.Entities.Entity GetEntityInGroup(int index) => Entities[index];
        }

        /// <summary> The plot the room stands on. </summary>
        public FloorAreaPlotInstance FloorAreaPlot { get; set; }

        public ZoningInfo Zoning { get; } = new ZoningInfo();
        public RoomingInfo Rooming { get; } = new RoomingInfo();
        public EntityGroup Group { get; } = new EntityGroup();
        public System.Collections.Generic.List<BWEntitySegment> BWEntitySegments { get; } = new System.Collections.Generic.List<BWEntitySegment>();

        public enum RoomOperationalState
        {
            Open,
            Closed,
        }

        public enum RoomLoadedState
        {
            Unloaded,
            Loaded,
        }

        public enum RoomSizingState
        {
            Valid,
            BelowMinimum,
        }

        /// <summary>
        /// The room's stored environment rating, as the EnvironmentRatingCalculator last set it.
        /// </summary>
        public class RoomRatingData
        {
            public int Rating;
        }

        /// <summary>
        /// The room's own random numbers, used by its effects.
        /// </summary>
        public class RoomRandom
        {
            private readonly System.Random _random = new System.Random();

            /// <summary>
            /// True with the given chance, from 0 (never) to 1 (always).
            /// </summary>
            public bool Bool(float chance)
            {
                return _random.NextDouble() < chance;
            }

            /// <summary>
            /// A value from 0 up to 1.
            /// </summary>
            public float Float()
            {
                return (float)_random.NextDouble();
            }

            /// <summary>
            /// A point with each coordinate from 0 up to 1.
            /// </summary>
            public UnityEngine.Vector2 Value2D()
            {
                return new UnityEngine.Vector2(Float(), Float());
            }
        }

        private static readonly List<RoomInstance> _instances = new List<RoomInstance>();

        private readonly List<CharacterInstance> _occupyingCharacters = new List<CharacterInstance>();

        private readonly List<CharacterInstance> _queue = new List<CharacterInstance>();

        public RoomInstance()
        {
            _instances.Add(this);
        }

        /// <summary>
        /// Whether room tile meshes are built over several frames, and whether such a build runs.
        /// </summary>
        public static bool EnableAsyncTileMeshing;

        public static bool AsyncMeshingActive;

        /// <summary>
        /// True when some tile of one array is next to (not on) a tile of the other and no tile
        /// is in both.
        /// </summary>
        public static bool AreConnectingAndNotPhysicallyConnected(TileArray tilesA, TileArray tilesB)
        {
            bool touching = false;
            foreach (BELLENO.Core.Grid.GridCoord a in tilesA.ActiveIn2DArray)
            {
                foreach (BELLENO.Core.Grid.GridCoord b in tilesB.ActiveIn2DArray)
                {
                    if (a == b)
                        return false;
                    if (System.Math.Abs(a.X - b.X) + System.Math.Abs(a.Y - b.Y) == 1)
                        touching = true;
                }
            }
            return touching;
        }

        /// <summary>
        /// The room's first item of the given kind, or null.
        /// </summary>
        public T FindRoomItemOfType<T>() where T : class
        {
            foreach (object item in GetContents())
            {
                if (item is T found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Rooms of the given type, in the order they were made.
        /// </summary>
        public static IEnumerable<RoomInstance> GetInstancesOfType(RoomType roomType)
        {
            return _instances.Where(r => r.Definition != null && r.Definition.Type == roomType);
        }

        public int ID { get; set; }

        public RoomUID UID => new RoomUID { RoomNumber = ID };

        public RoomRatingData RoomData { get; } = new RoomRatingData();

        public RoomRandom Random { get; } = new RoomRandom();

        public RoomDefinition Definition { get; set; }

        public RoomConfig Config => new RoomConfig { RoomDefinition = Definition };

        /// <summary>
        /// ID of the room's type, as the RoomType assets number them.
        /// </summary>
        public int RoomType => Definition != null && Definition.Type != null ? Definition.Type.ID : 0;

        /// <summary>
        /// The room's type, as its definition gives it.
        /// </summary>
        public RoomType Type => Definition != null ? Definition.Type : null;

        public RoomType GetRoomType() => Type;

        public string RoomName { get; set; }

        public BELLENO.Core.Localisation.LocalisedString LocalisedRoomName { get; set; }

        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite RoomIconAsset { get; set; }

        public UnityEngine.Texture ScreenshotTexture { get; set; }

        public bool RoomSelected { get; set; }

        /// <summary>
        /// The list item that shows this room in a room selector, and the event slot the room offers.
        /// </summary>
        public SelectableRoomView RoomView { get; set; }

        public CampusEventSlotDefinition AllowedEventSlot { get; set; }

        /// <summary>
        /// The room's prestige level, and the queue length the people waiting accept.
        /// </summary>
        public int _prestigeLevel;

        public int _patienceLimit;

        public int FacilityID { get; set; }

        /// <summary>
        /// The grid cell at the centre of the room, packed into one number.
        /// </summary>
        public int roomGridCenterPosition { get; set; }

        /// <summary>
        /// The room's temperature, as the heating and cooling in it set it.
        /// </summary>
        public float Temperature { get; set; }

        public Entity Entity { get; set; }

        /// <summary>
        /// The managers attached to the room, by type (a research room's ResearchManager).
        /// </summary>
        public readonly Dictionary<Type, object> Components = new Dictionary<Type, object>();

        public T GetComponent<T>() where T : class => Components.TryGetValue(typeof(T), out var component) ? (T)component : null;

        public Entity Roomspace { get; set; }

        public List<Entity> RoomFloorAreaEntities { get; } = new List<Entity>();

        public FloorAreaInstance floorArea { get; set; }

        public FloorAreaInstance FloorAreaAssociatedWithThisRoom => floorArea;

        public List<FloorAreaInstance> LinkedFloorPlanInstances { get; } = new List<FloorAreaInstance>();

        public float3 Origin { get; set; }

        public float3 Position { get; set; }

        public RoomOperationalState OperationalState { get; set; }

        public RoomLoadedState RoomLoaded { get; set; }

        public RoomSizingState RoomSizing { get; set; }

        public bool IsUnderConstruction { get; set; }

        public bool IsRoomPart { get; set; }

        public ActivityInstance ActivityInstance { get; set; }

        public int CurrentResidents { get; set; }

        public MarketingCampaign ActiveMarketingCampaign { get; set; }

        public List<MarketingCampaign> CompletedMarketingCampaigns { get; } = new List<MarketingCampaign>();

        public List<CharacterInstance> WalkingTo { get; } = new List<CharacterInstance>();

        /// <summary>
        /// The game items on the room's floor area.
        /// </summary>
        public List<GameItemInstance> GetContents()
        {
            return floorArea != null ? floorArea.ItemInstances : new List<GameItemInstance>();
        }

        /// <summary>
        /// A random one of the room's items that passes the predicate; null when none does.
        /// </summary>
        public GameItemInstance FindItemRandom(Func<GameItemInstance, bool> predicate)
        {
            List<GameItemInstance> items = GetContents().Where(predicate).ToList();
            return items.Count > 0 ? items[UnityEngine.Random.Range(0, items.Count)] : null;
        }

        public List<CharacterInstance> GetOccupyingCharacters()
        {
            return _occupyingCharacters;
        }

        /// <summary>
        /// Place of the character in the room's queue, from 0; -1 when it is not queuing here.
        /// </summary>
        public int GetPositionInQueue(CharacterInstance character)
        {
            return _queue.IndexOf(character);
        }

        public RoomPermissionFlags EnabledPermissions;

        public RoomFactionData FactionData { get; } = new RoomFactionData();

        public RoomAttributes Attributes { get; } = new RoomAttributes();

        public ActivityData Data => _data ??= new ActivityData(this);
        private ActivityData _data;

        /// <summary>
        /// The activities scheduled in the room, and how many people it holds (its definition's base
        /// capacity).
        /// </summary>
        public class ActivityData
        {
            private readonly RoomInstance _room;

            public ActivityData(RoomInstance room)
            {
                _room = room;
            }

            public List<AcademicActivityInstance> Activities { get; } = new List<AcademicActivityInstance>();

            public int Capacity() => _room.Definition != null ? _room.Definition.BaseCapacity : 0;
        }

        /// <summary>
        /// The room's shown name and the reputation of the course taught in it.
        /// </summary>
        public class RoomAttributes
        {
            public string DisplayName;
            public AttributeValue TutorReputation;
        }

        /// <summary>
        /// Saves the room's state; nothing is kept per room yet.
        /// </summary>
        public void Save(object saveData)
        {
        }

        public IEnumerable<IRoomPermission> GetPermissions()
        {
            return Definition != null && Definition.Permissions != null ? Definition.Permissions : Enumerable.Empty<IRoomPermission>();
        }
    }
}
