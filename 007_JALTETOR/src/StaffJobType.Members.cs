using System.Collections.Generic;

namespace JALTETOR
{
	public partial class StaffJobType
	{
		/// <summary> Every job type loaded, in load order. </summary>
		public static readonly JobTypeRegistry All = new JobTypeRegistry();

		public class JobTypeRegistry
		{
			public readonly List<StaffJobType> Data = new List<StaffJobType>();
		}

		/// <summary> The staff members who can do this job, as the job assignment screen last counted them. </summary>
		public readonly HashSet<StaffInstance> StaffMembersWithUnlockedJob = new HashSet<StaffInstance>();

		/// <summary> Registers the job type when its asset loads. </summary>
		private void OnEnable()
		{
			if (!All.Data.Contains(this))
			{
				All.Data.Add(this);
			}
		}
	}
}
