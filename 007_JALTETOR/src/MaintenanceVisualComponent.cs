/*
 * Base MonoBehaviour with an empty virtual UpdateVisual(level, delta), which each maintenance
 * visual here overrides.
 */
using UnityEngine;

namespace JALTETOR
{
    public class MaintenanceVisualComponent : MonoBehaviour
    {
        // Methods
        public virtual void UpdateVisual(float level, float delta)
        {
        }
    }
}
