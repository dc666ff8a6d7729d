/*
 * Always returns a flat 100, ignoring both the job and the staff.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerParentJob : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			return 100f;
		}
	}
}
