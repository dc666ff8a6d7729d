using UnityEngine;

namespace JALTETOR
{
    /// <summary> A ghost preview a tutorial places to show where and which way to build. </summary>
    public class TutorialPlacementGhost : MonoBehaviour
    {
        public enum FacingDirection
        {
            North,
            East,
            South,
            West
        }
    }
}
