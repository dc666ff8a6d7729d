/*
 * Evaluates a curve at weighted component counts: broken components times one multiplier, plus the
 * remainder of Total times another. For example, weights 2 and 0.5 with 3 broken out of 7 evaluate
 * at 6 + 2 = 8.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerMaintenance : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			StaffJobInstanceMaintenance staffJobInstanceMaintenance = job as StaffJobInstanceMaintenance;
			return this._curve.Evaluate(this._brokenBoostMultiplier * staffJobInstanceMaintenance.BrokenComponents + (staffJobInstanceMaintenance.Total - staffJobInstanceMaintenance.BrokenComponents) * this._nonFunctionalBoostMultiplier);
		}

		[SerializeField]
		private float _brokenBoostMultiplier;

		[SerializeField]
		private float _nonFunctionalBoostMultiplier;

		[SerializeField]
		private CurveEvaluator _curve;
	}
}
