using Unity.Mathematics;

namespace JALTETOR
{
    public partial struct ECNavPath
    {
        /// <summary>
        /// The agent has arrived once its path is ready and the remaining distance is within the stopping distance.
        /// </summary>
        private bool ReachedDestination()
        {
            return !NavMeshAgent_pathPending && NavMeshAgent_remainingDistance <= NavMeshAgent_stoppingDistance;
        }

        /// <summary>
        /// Angles around the world Y axis ("AngleAxis2"), in radians, 0 facing +Z.
        /// </summary>
        private static class Math
        {
            public static float3 ForwardsFromAngleAxis2(float angle)
            {
                return new float3(math.sin(angle), 0.0f, math.cos(angle));
            }

            public static float AngleAxis2FromForwardsXZ(float3 forwards)
            {
                return System.MathF.Atan2(forwards.x, forwards.z);
            }

            /// <summary>
            /// The shortest turn between the two angles, at one radian per unit.
            /// </summary>
            public static float RotationArrivalTime(float from, float to)
            {
                return math.abs(DeltaAngle(from, to));
            }

            /// <summary>
            /// Normalised lerp of the two headings, t clamped to 0..1.
            /// </summary>
            public static float NLerpAngleAxis2(float from, float to, float t)
            {
                var forwards = math.lerp(ForwardsFromAngleAxis2(from), ForwardsFromAngleAxis2(to), System.Math.Clamp(t, 0.0f, 1.0f));
                return math.lengthsq(forwards) > 0.0f ? AngleAxis2FromForwardsXZ(forwards) : to;
            }

            private static float DeltaAngle(float from, float to)
            {
                var delta = (to - from) % (2.0f * math.PI);
                if (delta > math.PI) delta -= 2.0f * math.PI;
                if (delta < -math.PI) delta += 2.0f * math.PI;
                return delta;
            }
        }
    }
}
