using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The character status effect definitions, looked up by ID.
    /// </summary>
    public class CharacterStatusEffectDatabase : DefinitionDatabase<CharacterStatusEffectDefinition>
    {
    }
}
