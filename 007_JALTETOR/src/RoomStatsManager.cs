using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Per-room stat counts, one entry per room, for saving and loading.
/// </summary>
public struct RoomStatsManagerSaveData
{
    public RoomStatsSaveData[] RoomStats;
}

public struct RoomStatsSaveData
{
    public int RoomID;
    /// <summary>
    /// One entry per ERoomStat recorded for this room, holding its running Count.
    /// </summary>
    public RoomStatSaveData[] Stats;
}

public struct RoomStatSaveData
{
    public ERoomStat Stat;
    public int Count;
}

/// <summary>
/// Keeps the per-room stat counts (classes run, projects done, ...) that are saved with the level.
/// </summary>
public class RoomStatsManager
{
}
