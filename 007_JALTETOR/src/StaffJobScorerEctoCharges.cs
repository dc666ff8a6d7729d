/*
 * Returns one minus a curve evaluated at the owner's StaffJobInstanceEmptyEctochargeTotal Total
 * less the room machine's Amount. For example, a total of 5 and an amount of 2 give 1 - curve(3).
 */
using System;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobScorerEctoCharges : IStaffJobScorer
	{
		public float CalculateScore(StaffJobInstance job, StaffInstance staff)
		{
			MachineComponent component = job.RoomIn.Rooming.Room.GetComponent<MachineComponent>();
			int besidesThis = job.Owner.GetComponentData<StaffJobInstanceEmptyEctochargeTotal>(World.DefaultGameObjectInjectionWorld.EntityManager).Total - component.Amount;
			return 1f - this._curve.Evaluate((float)besidesThis);
		}

		[SerializeField]
		private CurveEvaluator _curve;
	}
}
