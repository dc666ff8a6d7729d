/*
 * Maintenance visual for one Transform. It has a float start threshold set in the Inspector and a
 * private default scale held as a Unity.Mathematics float3.
 */
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    public class MaintenanceVisualScaleComponent : MaintenanceVisualComponent
    {
        /// <summary>
        /// This field has no SerializeField, so Unity does not save it.
        /// </summary>
        private float3 _defaultScale; //0x24

        // Fields
        [SerializeField]
        private Transform _transform; //0x18
        [SerializeField]
        private float _startScaleThreshold; //0x20

        // Methods
        private void Awake()
        {
            
        }

        /// <summary>
        /// Unity calls this each time the component is enabled, after Awake on the first enable.
        /// </summary>
        private void OnEnable()
        { 

        }

        public override void UpdateVisual(float level, float delta)
        {

        }
    }
}
