using System.Collections.Generic;
using MessagePack;
using CalviZa;

#nullable enable

namespace JALTETOR
{
    /// <summary>
    /// Locates a mesh inside a prefab and lists the materials applied to it.
    /// </summary>
    [System.Serializable]
    public struct ItemMeshInfo
    {
        /// <summary>
        /// Name to instantiate for the object whether it be MeshRenderer's or SkinnedMeshRenderer's
        /// </summary>
        public string MeshInstanceName;

        /// <summary>
        /// Path to Mesh object in the Prefab
        /// </summary>
        public string MeshDataPath;

        /// <summary>
        /// Array of Materials for each mesh
        /// </summary>
        public List<MaterialInfo> MaterialInfos;

    }
}
