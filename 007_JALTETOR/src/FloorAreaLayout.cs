using System;

namespace JALTETOR
{
    /// <summary>
    /// Layout flags of a floor area; they combine bitwise.
    /// </summary>
    [Flags]
    public enum FloorAreaLayout
    {
        None = 0,
        ExcludeFromPlacement = 1
    }
}
