namespace JALTETOR;

public class JobTracker
{
	/// <summary>
	/// One shared instance, created with the class's static fields.
	/// </summary>
	public static JobTracker Instance { get; } = new JobTracker();

	public void EndPlayerRequestingStaff(StaffInstance staff, StaffJobInstance job, bool a, bool b)
	{
	}
}
