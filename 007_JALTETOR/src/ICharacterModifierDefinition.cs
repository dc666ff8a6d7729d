/*
 * Declares a contract that exposes an array of CharacterModifier values.
 */
namespace JALTETOR
{
    public interface ICharacterModifierDefinition
    {
        CharacterModifier[] Modifiers { get; }
    }
}
