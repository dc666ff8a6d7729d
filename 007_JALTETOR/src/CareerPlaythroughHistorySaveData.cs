/*
 * Records when a career playthrough began and under which version, along with its integer ID and a
 * list of DLC integers.
 */
namespace JALTETOR
{
    using BELLENO.Core.VersionNumbering;
    using System;
    using System.Collections.Generic;

    public struct CareerPlaythroughHistorySaveData
    {
            public DateTime DatePlaythroughStarted;
            public VersionNumber VersionPlaythroughStarted;
            public int CareerPlaythroughID;
            public List<int> DLCs;
    }
}
