using System.Runtime.CompilerServices;
using UnityEngine;
using Unity.Burst;
using Unity.Mathematics;
using static Unity.Mathematics.math;
using float3x2 = Unity.Mathematics.float3x2;

namespace BELLENO.Core.Maths
{
    /// <summary>
    /// Holds the plane as dot(_normal, p) + _distance = 0, the same sign convention as
    /// UnityEngine.Plane.
    /// </summary>
    public struct BurstablePlane
    {
        public float3 _normal;
        public float _distance;

        public BurstablePlane(Vector3 normal, Vector3 point)
        {
            _normal = normal;
            // _normal is kept as given, without normalizing. Example: normal (0,1,0) through
            // (0,2,0) gives _distance -2.
            _distance = -dot(_normal, point);
        }

        /// <summary>
        /// <see cref="Plane.Raycast(Ray, out float)"/> implementation for Unity Plane and Unity Ray
        /// </summary>
        /// <param name="ray"></param>
        /// <param name="outRayDistance"></param>
        /// <returns></returns>
        [BurstCompile]
        public bool Raycast(ref BurstableRay ray, out float outRayDistance)
        {
           
           float3 origin = ray._origin;
           var norm = _normal;
          float3 direction = ray._direction;
            var normalDotDirection = dot(norm, direction);
            // This divides before the parallel test, so an Inf or NaN from a zero normalDotDirection is thrown
            // away below. Example: origin 0, direction up, plane above gives (0 + 2) / 1 = 2.
            var hitDistance = (-dot(norm, origin) - _distance) / normalDotDirection;
          
            if (abs(normalDotDirection)<=9.999999747378752E-06)
            {
                outRayDistance = 0.0f;
                return false;
            }
            else if (hitDistance < 0.0f)
            {
                outRayDistance = 0.0f;
                return false;
            }
            else
                outRayDistance = hitDistance;

            return true;
        }
    }
}
