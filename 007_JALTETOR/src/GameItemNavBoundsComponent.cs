using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A box on an item's model that gives its navigation bounds.
    /// </summary>
    public class GameItemNavBoundsComponent : MonoBehaviour
    {
        public Bounds Bounds;
    }
}
