using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The events a graph context raises for its selectors, as flags.
    /// </summary>
    [Flags]
    public enum NodeSelectorWithEvents
    {
        None = 0,
        TargetingGrid = 1,
    }
}
