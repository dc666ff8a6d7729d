/*
 * Scores a job by passing the Time of its room's computed cleaning cost through a configured
 * curve.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerFlammable : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			return this._curve.Evaluate(job.RoomIn.Rooming.ComputeCleaningCost(job.RoomIn.Rooming.Room).Time);
		}

		[SerializeField]
		private CurveEvaluator _curve;
	}
}
