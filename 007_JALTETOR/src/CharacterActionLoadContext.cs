namespace JALTETOR
{
	using Save;
	using BELLENO.Core;

	/// <summary>
	/// Bundles the services and lookups an action needs to rebuild itself from save data.
	/// </summary>
	public class CharacterActionLoadContext
    {
        public PermissiveMode     PermissiveMode;
        public CampusState        CampusState;
        public ClubManager        ClubManager;
        public DefinitionsDatabase DefinitionsDatabase;
        public ManagedEntityDictionary Entities;
        public CharacterManager   CharacterManager;
    }
}
