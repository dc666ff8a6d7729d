using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The component that gives a floor area its lighting environment override.
    /// </summary>
    public class LightingOverrideProvider : MonoBehaviour
    {
        /// <summary>
        /// When set, areas above this one keep this override instead of their own environment.
        /// </summary>
        public bool OverrideChildrenAbove;
    }
}
