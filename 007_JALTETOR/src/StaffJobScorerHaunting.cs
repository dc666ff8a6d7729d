/*
 * Treats the job as a StaffJobInstanceHaunting and evaluates a curve at the sum of its
 * Managed.Refinanced value and UnassignedAgents count. For example, values of 2 and 3 evaluate the
 * curve at 5.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerHaunting : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			StaffJobInstanceHaunting staffJobInstanceHaunting = job as StaffJobInstanceHaunting;
			float refinanced = (float)staffJobInstanceHaunting.Managed.Refinanced;
			float unassignedAgents = (float)staffJobInstanceHaunting.UnassignedAgents;
			return this._curve.Evaluate(refinanced + unassignedAgents);
		}

		[SerializeField]
		private CurveEvaluator _curve;
	}
}
