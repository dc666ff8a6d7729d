/*
 * Maintenance visual holding Inspector-set arrays of repaired materials, broken materials and
 * target renderers, plus a float broken threshold. UpdateMaterials receives new repaired and
 * broken arrays from callers.
 */
using UnityEngine;

namespace JALTETOR
{
    public class MaintenanceVisualMaterialComponent : MaintenanceVisualComponent
    {
        // Fields
        [SerializeField]
        private float _brokenThreshold; //0x18
        [SerializeField]
        private Material[] _materialRepaired; //0x20
        [SerializeField]
        private Material[] _materialBroken; //0x28
        [SerializeField]
        private Renderer[] _meshes; //0x30

        // Methods
        public void UpdateMaterials(Material[] repaired, Material[] broken)
        {
            
        }

        public override void UpdateVisual(float level, float delta)
        {
            
        }
    }
}
