using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Put on a bookworm's object so the player can interact with it.
    /// </summary>
    public class BookwormInteraction : MonoBehaviour
    {
        public Bookworm Bookworm;
    }
}
