using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Small helpers over Unity's maths.
    /// </summary>
    public static class UnityUtility
    {
        /// <summary>
        /// Whether two floats are equal within Unity's float tolerance.
        /// </summary>
        public static bool Approximately(float a, float b) => Mathf.Approximately(a, b);
    }
}
