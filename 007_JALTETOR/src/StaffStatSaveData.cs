/*
 * One saved stat entry pairing an EStaffStat with its value.
 */
namespace JALTETOR;

public struct StaffStatSaveData
{
	public EStaffStat Stat;

	public float Value;
}
