/*
 * Bit flags for how an interaction is left; they combine, with None at zero.
 */
#nullable enable

using System;

namespace JALTETOR
{
    [Flags]
    public enum InteractionExitType
    {
        None = 0,
        Exit = (1 << 0),
        StayInGraph = (1 << 1),
        StayInSocialGroup = (1 << 2),
    }
}
