// Stand-in for Unity.Entities' WorldFlags, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [Flags]
    public enum WorldFlags : byte
    {
        None = 0,
        Live = 1,
        Editor = Live | 2,
        Game = Live | 4,
        Simulation = 16,
        Staging = 32,
    }
}
