// Stand-in for Unity.Transforms' Translation, not the real one: only the members this project calls.
using Unity.Mathematics;

namespace Unity.Transforms
{
    public struct Translation : Unity.Entities.IComponentData
    {
        public float3 Value;
    }
}
