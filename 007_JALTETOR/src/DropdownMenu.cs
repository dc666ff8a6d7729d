using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A button panel that folds out as a dropdown: its dropdown button sits at the menu's anchor
    /// and the other buttons pop out from it.
    /// </summary>
    public class DropdownMenu : MonoBehaviour
    {
        [SerializeField] private Vector3 _anchor;

        /// <summary>
        /// Whether the menu's buttons are folded out.
        /// </summary>
        public bool IsOpen { get; set; }

        public DropdownAnchorPosition GetDropdownAnchorPosition()
        {
            return new DropdownAnchorPosition { Anchor = _anchor };
        }
    }
}
