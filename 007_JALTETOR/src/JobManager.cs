/*
 * Records per staff member the jobs they have refused, and answers whether a given staff member
 * refused a given job.
 */
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The jobs each staff member has refused.
/// </summary>
public static class JobManager
{
	public static readonly Dictionary<StaffInstance, HashSet<StaffJobInstance>> RefusedJobs = new Dictionary<StaffInstance, HashSet<StaffJobInstance>>();

	public static bool RefusedJobsContains(StaffInstance staff, StaffJobInstance job)
	{
		// A staff member with no entry counts as having refused nothing.
		return RefusedJobs.TryGetValue(staff, out HashSet<StaffJobInstance> jobs) && jobs.Contains(job);
	}
}
