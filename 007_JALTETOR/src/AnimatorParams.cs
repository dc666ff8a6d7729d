using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Hashed names of the animator parameters the UI sets.
    /// </summary>
    public static class AnimatorParams
    {
        public static readonly int Changed = Animator.StringToHash("Changed");
    }
}
