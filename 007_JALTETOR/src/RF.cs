using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// The job that samples a navigable position near the given one.
    /// </summary>
    public struct RF
    {
        public float3 Position;
        public EntitiesReferences EntityQueries;

        public RF(float3 position)
        {
            Position = position;
            EntityQueries = null;
        }
    }
}
