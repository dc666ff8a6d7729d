using System;

namespace JALTETOR.Save
{
    /// <summary>
    /// What keeps a shift from being interrupted by breaks; any flag set means no free time.
    /// </summary>
    [Flags]
    public enum BreakProtections
    {
        None = 0,
        Shift = 1,
        Class = 2
    }
}
