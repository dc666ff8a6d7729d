/*
 * Evaluates a configured curve at the current food queue length, independent of the job and the
 * staff.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerQueue : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			return this._queueScore.Evaluate(Inventions.Instance.FoodQueue.Count);
		}

		[SerializeField]
		private CurveEvaluator _queueScore;
	}
}
