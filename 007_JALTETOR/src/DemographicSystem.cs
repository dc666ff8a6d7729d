using JALTETOR.Save;

namespace JALTETOR
{
	/// <summary>
	/// The head counts of a saved campus.
	/// </summary>
	public static class DemographicSystem
	{
		public static int GetStaffCount(SandboxSaveDataAndHeader save) => save.StaffCount;

		public static int GetStudentCount(SandboxSaveDataAndHeader save) => save.StudentCount;
	}
}
