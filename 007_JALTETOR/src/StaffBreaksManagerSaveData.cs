/*
 * Save wrapper holding an array of per-staff break records.
 */
namespace JALTETOR;

public struct StaffBreaksManagerSaveData
{
    public StaffBreakSaveData[] StaffBreakSaveData;
}
