/*
 * Save wrapper holding an array of SaveDataStaffStats entries.
 */
namespace JALTETOR;

public struct StaffStatsManagerSaveData
{
    public SaveDataStaffStats[] StaffStats;
}
