using System;

namespace JALTETOR
{
    /// <summary>
    /// Properties of a build grid.
    /// </summary>
    [Flags]
    public enum EGridProperties
    {
        None = 0,
        Indoor = 1 << 0,
    }
}
