// Stand-in for the Unity engine's UnityEngine.Renderer, not the real one: only the members this project calls.
using System;
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>Holds what a renderer would draw with; draws nothing.</summary>
    public class Renderer : Component
    {
        private Material[] m_SharedMaterials = new Material[0];
        private readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();
        private bool m_Enabled = true;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        /// <summary>
        /// Only enabled and active here; Unity also needs some camera to see it.
        /// </summary>
        public bool isVisible => m_Enabled && gameObject != null && gameObject.activeInHierarchy;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public int sortingOrder { get; set; }
        public LightProbeUsage lightProbeUsage { get; set; } = LightProbeUsage.BlendProbes;
        public int lightmapIndex { get; set; } = -1;
        public Bounds localBounds { get; set; }
        /// <summary>
        /// Zero-size here, unlike Unity's bounds of what is drawn.
        /// </summary>
        public virtual Bounds bounds { get => new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero); set { } }

        public Material sharedMaterial
        {
            get => m_SharedMaterials.Length > 0 ? m_SharedMaterials[0] : null;
            set
            {
                if (m_SharedMaterials.Length == 0) m_SharedMaterials = new Material[1];
                m_SharedMaterials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get => (Material[])m_SharedMaterials.Clone();
            set => m_SharedMaterials = value != null ? (Material[])value.Clone() : new Material[0];
        }

        /// <summary>The renderer's own copy of its first material, made on first use as the engine does.</summary>
        public Material material
        {
            get
            {
                Material[] all = materials;
                return all.Length > 0 ? all[0] : null;
            }
            set => sharedMaterial = value;
        }

        private bool m_OwnMaterials;

        public Material[] materials
        {
            get
            {
                if (!m_OwnMaterials)
                {
                    for (int i = 0; i < m_SharedMaterials.Length; i++)
                    {
                        if (m_SharedMaterials[i] != null) m_SharedMaterials[i] = new Material(m_SharedMaterials[i]) { name = m_SharedMaterials[i].name + " (Instance)" };
                    }
                    m_OwnMaterials = true;
                }
                return (Material[])m_SharedMaterials.Clone();
            }
            set
            {
                sharedMaterials = value;
                m_OwnMaterials = true;
            }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) m_Block.Clear();
            else properties.CopyTo(m_Block);
        }

        /// <summary>
        /// Ignores materialIndex, so all materials share one block, unlike Unity.
        /// </summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties, int materialIndex) => SetPropertyBlock(properties);

        public void GetPropertyBlock(MaterialPropertyBlock dest) => m_Block.CopyTo(dest);

        public void GetPropertyBlock(MaterialPropertyBlock dest, int materialIndex) => m_Block.CopyTo(dest);
    }
}
