using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The component tables the personal goals read while the simulation is locked for them.
    /// </summary>
    public static class ECLock
    {
        public static readonly ECLookup<ECCharacter> ECCharacter = new ECLookup<ECCharacter>();
        public static readonly ECLookup<CharacterInstance> ECCharacterInstance = new ECLookup<CharacterInstance>();
        public static readonly DrivenSegments ECDrivenSegments = new DrivenSegments();
        public static ECMainRoomSpace ECMainRoomSpace => JALTETORManager.ECMainRoomSpace;
        public static readonly ECBufferLookup<Order> ECOrder = new ECBufferLookup<Order>();
        public static readonly ECEntitySet ECResourceItem = new ECEntitySet();
        public static readonly ECEntitySet ECResourceItemParent = new ECEntitySet();
        public static ECRoomLookup ECRoom => JALTETORManager.ECRoom;
        public static readonly ECLookup<RoomInstance> ECRoomInstance = new ECLookup<RoomInstance>();
        public static EntityManager ECRoomSpace => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
        public static readonly ECLookup<ECStateData> ECStateData = new ECLookup<ECStateData>();

        /// <summary>
        /// The segments of characters' behaviour that something else drives.
        /// </summary>
        public class DrivenSegments
        {
            /// <summary>
            /// No system drives a segment, so every segment is the character's own.
            /// </summary>
            public bool IsSegmentDriven(Entity character, EDrivenSegment segment) => false;
        }
    }
}
