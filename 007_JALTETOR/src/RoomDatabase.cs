using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All room definitions of a level.
    /// </summary>
    public class RoomDatabase : DefinitionDatabase<RoomDefinition>
    {
    }
}
