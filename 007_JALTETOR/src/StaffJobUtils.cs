using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Staffing figures for job assignment.
	/// </summary>
	public static class StaffJobUtils
	{
		/// <summary>
		/// The share (0 to 1) of the staff working in the zone whose staff type does the job;
		/// 0 when nobody works there.
		/// </summary>
		public static float GetCurrentRatio(StaffJobType jobType, Entity zone, WorldManager worldManager)
		{
			if (jobType == null || StaffManager.Instance == null)
				return 0f;
			int inZone = 0;
			int doingJob = 0;
			foreach (StaffInstance staff in StaffManager.Instance.StaffInstances)
			{
				if (staff == null || staff.workZone_Room == null || staff.workZone_Room.Zone != zone)
					continue;
				inZone++;
				if (staff.StaffType == jobType.StaffType)
					doingJob++;
			}
			return inZone == 0 ? 0f : (float)doingJob / inZone;
		}
	}
}
