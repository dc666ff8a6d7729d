using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> The materials building floors and walls are drawn with, one per variant. </summary>
    public class ClientMaterialContainerBuilding
    {
        public static ClientMaterialContainerBuilding Singleton { get; set; } = new ClientMaterialContainerBuilding();

        public List<Material> FloorMaterials = new List<Material>();
        public List<Material> WallInternalMaterials = new List<Material>();
        public List<Material> WallExternalMaterials = new List<Material>();

        public Material Floor(int variant) => Pick(FloorMaterials, variant);

        public Material WallInternal(int variant) => Pick(WallInternalMaterials, variant);

        public Material WallExternal(int variant) => Pick(WallExternalMaterials, variant);

        private static Material Pick(List<Material> materials, int variant)
        {
            // A negative or too-large variant gives null instead of throwing. For example, with 3
            // materials, variant 3 gives null.
            return variant >= 0 && variant < materials.Count ? materials[variant] : null;
        }
    }
}
