/*
 * Saved pairing of a staff ID with a qualification ID.
 */
namespace JALTETOR
{
	public struct ProxyStaffSaveData
	{
    public int StaffID;
    public int QualificationID;
	}
}
