using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The interactions component of a game item's model; destroyed with the item.
    /// </summary>
    public class GameItemInteractions : MonoBehaviour
    {
        public bool IsNull => this == null;

        public void Destroy()
        {
            Object.Destroy(this);
        }
    }
}
