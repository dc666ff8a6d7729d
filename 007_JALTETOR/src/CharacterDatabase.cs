using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The level's character definitions, looked up by ID.
    /// </summary>
    public class CharacterDatabase : DefinitionDatabase<CharacterDefinition>
    {
    }
}
