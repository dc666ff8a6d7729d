// Stand-in for the Unity engine's UnityEngine.Terrain, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A terrain's settings and data, held; draws nothing.</summary>
    public sealed class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get; private set; }

        public Terrain()
        {
            activeTerrain ??= this;
        }

        public TerrainData terrainData { get; set; }
        public Material materialTemplate { get; set; }
        public bool drawHeightmap { get; set; } = true;
        public bool drawTreesAndFoliage { get; set; } = true;
        public float detailObjectDistance { get; set; } = 80f;
        public float treeDistance { get; set; } = 5000f;
        public float basemapDistance { get; set; } = 1000f;
        public float heightmapPixelError { get; set; } = 5f;

        public float SampleHeight(Vector3 worldPosition)
        {
            if (terrainData == null) return 0f;
            Vector3 local = worldPosition - (transform != null ? transform.position : Vector3.zero);
            return terrainData.GetInterpolatedHeight(local.x / terrainData.size.x, local.z / terrainData.size.z);
        }

        public void Flush()
        {
        }
    }
}
