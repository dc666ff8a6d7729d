using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A button that pops out of a dropdown menu, at the local position it was laid out at.
    /// </summary>
    public class DropdownButtonContent : MonoBehaviour
    {
        public Vector2 GetDropdownButtonContentPosition()
        {
            return transform.localPosition;
        }
    }
}
