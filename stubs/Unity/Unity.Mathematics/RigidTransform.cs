// Stand-in for Unity.Mathematics' RigidTransform, not the real one: only the members this project calls.
namespace Unity.Mathematics
{
    /// <summary>A rotation and a translation.</summary>
    public struct RigidTransform
    {
        public quaternion rot;
        public float3 pos;

        public RigidTransform(quaternion rotation, float3 translation)
        {
            rot = rotation;
            pos = translation;
        }
    }
}
