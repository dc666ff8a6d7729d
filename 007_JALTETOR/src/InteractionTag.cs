/*
 * Bit flags for what an interaction offers; search settings hold these tags, and several can be
 * combined.
 */
#nullable enable

using System;

namespace JALTETOR
{
    [Flags]
    public enum InteractionTag
    {
        NONE = 0,
        Use = (1 << 0),
        Sit = (1 << 1),
        Maintain = (1 << 2),
        Special = (1 << 3),
        Watch = (1 << 4),
        Show = (1 << 5),
        Needs = (1 << 6),
        Relation = (1 << 7),
        /// <summary>
        /// ALL is Int32.MaxValue, so it sets every bit from 0 to 30.
        /// </summary>
        ALL = Int32.MaxValue,
    }
}
