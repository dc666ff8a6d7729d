// Stand-in for the Unity engine's UnityEngine.CanvasRenderer, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Holds what a UI element hands over to be drawn.</summary>
    public sealed class CanvasRenderer : Component
    {
        private Color m_Color = Color.white;
        private float m_Alpha = 1f;
        private readonly List<Material> m_Materials = new List<Material>();
        private Texture m_Texture;
        public int materialCount { get => m_Materials.Count; set { while (m_Materials.Count < value) m_Materials.Add(null); while (m_Materials.Count > value) m_Materials.RemoveAt(m_Materials.Count - 1); } }
        public Mesh mesh { get; private set; }

        public void SetColor(Color color) => m_Color = color;
        public Color GetColor() => m_Color;
        public void SetAlpha(float alpha) => m_Alpha = alpha;
        public void SetMaterial(Material material, int index) { materialCount = Math.Max(materialCount, index + 1); m_Materials[index] = material; }
        public void SetMaterial(Material material, Texture texture) { SetMaterial(material, 0); m_Texture = texture; }
        public Material GetMaterial() => GetMaterial(0);
        public Material GetMaterial(int index) => index < m_Materials.Count ? m_Materials[index] : null;
        public void SetTexture(Texture texture) => m_Texture = texture;
        public void Clear()
        {
            mesh = null;
            m_Texture = null;
        }
    }
}
