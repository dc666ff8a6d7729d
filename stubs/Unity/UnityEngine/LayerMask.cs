// Stand-in for the Unity engine's UnityEngine.LayerMask, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>A bit mask of layers; names come from the engine's built-in layer table.</summary>
    [Serializable]
    public struct LayerMask
    {
        private static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        /// <summary>The layer number that names no layer, as NameToLayer gives for an unknown name.</summary>
        public const int invalidLayer = -1;

        private int m_Mask;

        public int value { get => m_Mask; set => m_Mask = value; }

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };

        public static int NameToLayer(string layerName) => string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(s_Names, layerName);

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames)
            {
                int layer = NameToLayer(name);
                if (layer != -1) mask |= 1 << layer;
            }
            return mask;
        }
    }
}
