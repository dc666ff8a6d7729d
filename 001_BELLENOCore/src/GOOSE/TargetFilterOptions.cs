/*
 * Combinable flags; the options use bits 1 to 4, so no option has the value 1.
 */
using System;

namespace BELLENO.Core.GOOSE
{
    [Flags]
    public enum TargetFilterOptions
    {
        None = 0,
        Interact_NoBooked = 1 << 1,
        Interact_NoReady = 1 << 2,
        Interact_NoStarted = 1 << 3,
        Interact_NoSuspended = 1 << 4,
    }
}
