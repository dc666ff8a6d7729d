/*
 * Maintenance visual holding a GameItemVisual and a float threshold, both set in the Inspector.
 * Its UpdateVisual override has an empty body.
 */
using UnityEngine;

namespace JALTETOR
{
    public class MaintenanceVisualAnimStopComponent : MaintenanceVisualComponent
    {
        // Fields
        [SerializeField]
        private GameItemVisual _visual; //0x18
        [SerializeField]
        private float _brokenThreshold; //0x20

        // Methods
        public override void UpdateVisual(float level, float delta)
        {

        }
    }
}
