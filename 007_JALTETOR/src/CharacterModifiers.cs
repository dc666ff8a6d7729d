namespace JALTETOR
{
    /// <summary>
    /// The modifiers applied to a character.
    /// </summary>
    public class CharacterModifiers
    {

        public static System.Collections.Generic.List<CharacterModifier> GetModifiersThatContainAttribute(CharacterModifiers arg0, EAttribute arg1) => default;
    }
}
