/*
 * Scores a mining job by passing the work value that StaffJobInstanceMining.GetWork reports for it
 * through a configured curve.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerMining : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			return this._curve.Evaluate(StaffJobInstanceMining.GetWork((StaffJobInstanceMining)job));
		}

		[SerializeField]
		private CurveEvaluator _curve;
	}
}
