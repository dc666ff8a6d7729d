namespace JALTETOR;

/// <summary>
/// Finds the navigation scheduler of the running level.
/// </summary>
public static class Navworks
{
	public static NavWorksSchedulerEntry Scheduler { get; set; }

	public static bool TryFindNavWorksScheduler(out NavWorksSchedulerEntry schedulerEntry)
	{
		schedulerEntry = Scheduler;
		return schedulerEntry != null;
	}
}
