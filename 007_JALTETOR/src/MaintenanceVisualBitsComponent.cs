/*
 * Maintenance visual whose serialized array holds Bit entries. Each entry pairs a float Min/Max
 * range with one GameObject and an array of alternative GameObjects.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
    public class MaintenanceVisualBitsComponent : MaintenanceVisualComponent
    {
        /// <summary>
        /// Serializable lets Unity save and edit Bit entries inside the _bits array.
        /// </summary>
        [Serializable]
        public class Bit
        {
            // Fields
            public float Min; //0x10
            public float Max; //0x14
            public GameObject GameObject; //0x18
            public GameObject[] RandomGameObjects; //0x20

        }

        // Fields
        [SerializeField]
        private bool _onlyChangeOnImprove; //0x18
        [SerializeField]
        private Bit[] _bits; //0x20
        /// <summary>
        /// This get-only auto property has its own backing field, separate from _bits, and no
        /// initializer.
        /// </summary>
        public Bit[] Bits { get; }

        // Methods
        public override void UpdateVisual(float level, float delta)
        {

        }
    }
}
