// Stand-in for the Unity engine's UnityEngine.LineRenderer, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    public sealed class LineRenderer : Renderer
    {
        private Vector3[] m_Positions = new Vector3[0];

        public int positionCount
        {
            get => m_Positions.Length;
            set => Array.Resize(ref m_Positions, value);
        }

        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }

        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
        public Vector3 GetPosition(int index) => m_Positions[index];

        public void SetPositions(Vector3[] positions)
        {
            m_Positions = new Vector3[positions.Length];
            Array.Copy(positions, m_Positions, positions.Length);
        }

        public int GetPositions(Vector3[] positions)
        {
            int n = Math.Min(positions.Length, m_Positions.Length);
            Array.Copy(m_Positions, positions, n);
            return n;
        }
    }
}
