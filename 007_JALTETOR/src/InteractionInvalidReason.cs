/*
 * Bit flags for why an interaction cannot be used; several may be set at once.
 */
#nullable enable

using System;

namespace JALTETOR
{
    [Flags]
    public enum InteractionInvalidReason
    {
        None = 0,
        /// <summary>
        /// Flags start at bit 1, not bit 0, and skip bits 8 to 10 before PlotNotBuilt.
        /// </summary>
        Cooldown = 1 << 1,
        BookedByRelationship = 1 << 2,
        InvalidStartPosition = 1 << 3,
        InvalidLocator = 1 << 4,
        ContextDisabled = 1 << 5,
        Unreachable = 1 << 6,
        FallingDebris = 1 << 7,
        PlotNotBuilt = 1 << 11,
        /// <summary>
        /// Int32.MaxValue sets every bit from 0 to 30.
        /// </summary>
        ALL = Int32.MaxValue,
    }
}
