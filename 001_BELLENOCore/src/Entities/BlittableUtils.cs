using BELLENO.Core.Utils;
using Unity.Mathematics;

namespace BELLENO.Core.Entities
{
    /// <summary>
    /// Various helper methods for Blittables, such as delegated methods to convert a NetworkedProperty to float3 and
    /// back.
    /// </summary>
    public static class BlittableUtils
    {
        /// <summary>
        /// Extension form of CreateBlittable, so any IBlittable can be converted with a single
        /// call; it returns default here.
        /// </summary>
        public static T CreateBlittableSafe<T>(this IBlittable<T> managed)
        where T : struct
        {
            return default;
        }
    }
}
