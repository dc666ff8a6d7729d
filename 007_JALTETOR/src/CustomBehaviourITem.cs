using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An item with behaviour of its own on a character; tells whether an item definition can be applied to it.
    /// </summary>
    public class CustomBehaviourITem : MonoBehaviour
    {
        /// <summary>
        /// False for no definition.
        /// </summary>
        public bool CanApplyGameItemDefinition(GameItemDefinition definition, int variation, int upgrade)
        {
            return definition != null;
        }
    }
}
