using System;
using UnityEngine;

namespace BELLENO.Core.Rendering.MegaMaterials
{
    /// <summary>
    /// The lookup of the materials merged into one mega material.
    /// </summary>
    public class MegaMaterialLookup : ScriptableObject
    {
        /// <summary>
        /// What a mesh needs to draw with its part of the mega material.
        /// </summary>
        [Serializable]
        public struct MaterialData
        {
        }
    }
}
