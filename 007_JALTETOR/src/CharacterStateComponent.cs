using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The entity that holds a character's state, such as its status effects.
    /// </summary>
    public class CharacterStateComponent
    {
        public Entity Self;
    }
}
