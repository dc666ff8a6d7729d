// Stand-in for the Unity engine's UnityEngine.LineRenderer, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    public sealed class LineRenderer : Renderer
    {
        private Vector3[] m_Positions = new Vector3[0];
        public bool loop { get; set; }

        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
        public Vector3 GetPosition(int index) => m_Positions[index];
    }
}
