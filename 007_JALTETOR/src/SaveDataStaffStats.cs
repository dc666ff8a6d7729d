/*
 * Saved stat entries for one staff member, keyed by staff ID.
 */
namespace JALTETOR;

public struct SaveDataStaffStats
{
	public int StaffID;
	public StaffStatSaveData[] Stats;
}
