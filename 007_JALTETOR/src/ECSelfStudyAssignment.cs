/*
 * Holds one entity's self-study assignment state: progress against required work, failure timing,
 * and counts of completed and failed assignments.
 */
using System;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
	public struct ECSelfStudyAssignment : IComponentData, IComponentTimer
	{
		public float ProgressPercent
		{
			get
			{
				// Zero or negative required work yields 0 instead of dividing by it.
				if (this.WorkRequired <= 0f)
				{
					return 0f;
				}
				return this.Progress / this.WorkRequired;
			}
		}

		public float UpdateTimer { get; set; }

		public bool IsLearning;

		public float Progress;

		public float WorkRequired;

		public float FailTime;

		public float TimeUntilNextAssignment;

		public int AssignmentsCompleted;

		public int AssignmentsFailed;

		public long ItemDefinitionID;
	}
}
