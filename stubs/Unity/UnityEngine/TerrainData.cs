// Stand-in for the Unity engine's UnityEngine.TerrainData, not the real one: only the members this project calls.
namespace UnityEngine
{
    public sealed class TerrainData : Object
    {
        public Vector3 size { get; set; } = new Vector3(1000f, 600f, 1000f);
        public int heightmapResolution { get; set; } = 513;

        public float GetInterpolatedHeight(float x, float y) => 0f;
    }
}
