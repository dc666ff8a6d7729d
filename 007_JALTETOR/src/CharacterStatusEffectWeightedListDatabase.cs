using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The weighted lists of status effects, looked up by ID.
    /// </summary>
    public class CharacterStatusEffectWeightedListDatabase : DefinitionDatabase<CharacterStatusEffectWeightedList>
    {
    }
}
