using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The character status effect definitions, looked up by ID.
    /// </summary>
    public class CharacterStatusEffectDatabase : DefinitionDatabase<CharacterStatusEffectDefinition>
    {
        /// <summary>
        /// The effects a student gets at the end of a class, by how well they scored.
        /// </summary>
        public CharacterStatusEffectBaseDefinition AchievedGreat;
        public CharacterStatusEffectBaseDefinition AchievedGood;
        public CharacterStatusEffectBaseDefinition AchievedOk;
        public CharacterStatusEffectBaseDefinition AchievedBad;
    }
}
