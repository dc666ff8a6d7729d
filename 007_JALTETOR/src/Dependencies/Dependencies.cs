namespace JALTETOR.Dependencies
{
    /// <summary>
    /// The game's shared data tables that characters read and write (CharacterInstance's room
    /// preferences).
    /// </summary>
    public static class Dependencies
    {
        public static DatabaseTable<EDBRoomPreference> EdbRoomPreference { get; } = new DatabaseTable<EDBRoomPreference>();
    }
}
