/*
 * Bundles what restoring saved character actions reads from: the permissive mode, campus state,
 * club and character managers, definitions database and entity dictionary. It also holds two maps
 * from saved IDs to restored ECS entities, one for rooms and one for characters. Both maps are
 * created empty along with each context.
 */
namespace JALTETOR
{
	using Save;
	using BELLENO.Core;

	public class CharacterActionLoadContext
    {
        public PermissiveMode     PermissiveMode;
        public CampusState        CampusState;
        public ClubManager        ClubManager;
        public DefinitionsDatabase DefinitionsDatabase;
        public ManagedEntityDictionary Entities;
        public CharacterManager   CharacterManager;
        public EntityIdMap        RoomMap = new EntityIdMap();
        public EntityIdMap        CharacterMap = new EntityIdMap();

        /// <summary>
        /// Saved ID to the entity restored for it.
        /// </summary>
        public class EntityIdMap
        {
            /// <summary>
            /// This field is readonly, so the dictionary itself is never swapped out; callers add
            /// entries to it and look them up directly.
            /// </summary>
            public readonly System.Collections.Generic.Dictionary<int, Unity.Entities.Entity> Value = new System.Collections.Generic.Dictionary<int, Unity.Entities.Entity>();

            public bool ContainsKey(int id) => Value.ContainsKey(id);
        }
    }
}
