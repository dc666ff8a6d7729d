/*
 * Saved work schedule: the next ID counter and all saved jobs.
 */
namespace JALTETOR;

public struct StaffWorkScheduleSaveData
{
    public int NextID;

    public StaffJobSaveData[] StaffJobs;
}
