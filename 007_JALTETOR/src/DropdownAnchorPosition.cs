using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Where a dropdown menu's button sits, in the panel's local space.
    /// </summary>
    public struct DropdownAnchorPosition
    {
        public Vector3 Anchor;
    }
}
