/*
 * Combinable dirty flags; All is 0x7FFFFFFF, setting every bit but the sign bit.
 */
using System;

namespace JALTETOR
{
    [Flags]
    public enum NavPathDirty
    {
        None = 0,
        Rotation = 1 << 0,
        Speed = 1 << 2,
        Velocity = 1 << 3,
        ObstacleAvoidanceType = 1 << 4,
        All = 0x7FFFFFFF,
    }
}
