/*
 * Evaluates a configured curve at the staff's path cost to the job, scaled by a multiplier when
 * the staff's transition target differs from the job's room.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerDistance : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			return this._curve.Evaluate(Pathfinding.Instance.GetPath(staff, job).Cost * ((staff.InTransitionTo != job.RoomIn) ? this._differentRoomMultiplier : 1f));
		}

		[UnityEngine.SerializeField]
		private CurveEvaluator _curve;

		[UnityEngine.SerializeField]
		private float _differentRoomMultiplier = 1f;
	}
}
