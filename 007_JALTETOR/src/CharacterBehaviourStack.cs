using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The behaviours a character is running, the latest last.
    /// </summary>
    public class CharacterBehaviourStack
    {
        public readonly List<object> Current = new List<object>();
    }
}
