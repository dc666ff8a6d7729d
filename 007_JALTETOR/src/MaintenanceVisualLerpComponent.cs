/*
 * Maintenance visual that acts on one Transform. The Inspector sets an inverse flag, scale and
 * position offsets, a broken percentage and a separate broken root Transform. Private default
 * position and scale are kept alongside these. IsValid reports through an out string.
 */
using System.Text;
using UnityEngine;

namespace JALTETOR
{
    public class MaintenanceVisualLerpComponent : MaintenanceVisualComponent
    {
        // Fields
        [SerializeField]
        private Transform _transform; //0x18
        [SerializeField]
        private bool _useInverse; //0x20
        [SerializeField]
        private float _scaleOffset; //0x24
        [SerializeField]
        private float _posOffset; //0x28
        [SerializeField]
        private float _brokenPercentage; //0x2C
        [SerializeField]
        private Transform _rootBroken; //0x30
        /// <summary>
        /// These fields are not marked SerializeField, so Unity does not save them with the
        /// component.
        /// </summary>
        private float _defaultPos; //0x38
        private float _defaultScale; //0x3C

        // Methods
        private void Awake()
        {

        }

        public override void UpdateVisual(float level, float delta)
        {
           

        }

        /// <summary>
        /// The issues string is assigned from the builder on every call, so it is set even though
        /// the method returns false.
        /// </summary>
        public bool IsValid(out string issues)
        {
            StringBuilder s = new System.Text.StringBuilder();

           
            issues = s.ToString();
            return false;
        }
    }
}
