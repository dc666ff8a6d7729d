using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The character trait definitions, looked up by ID.
    /// </summary>
    public class CharacterTraitDatabase : DefinitionDatabase<CharacterTraitDefinition>
    {
    }
}
