/*
 * Serializable definition for SubGoal_ExpelMole, holding a description, a count and two flags, all
 * passed along through CreateSubGoal.
 */
using System;
using UnityEngine;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_ExpelMoleDefinition : SubGoalDefinition
	{
		public int TargetCount
		{
			get
			{
				return this.RequiredCount;
			}
		}

		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_ExpelMole(this);
		}

		public LocalisedString Description;

		/// <summary>
		/// Unity serializes this private field, while other code reads the count only through the
		/// read-only TargetCount property.
		/// </summary>
		[SerializeField]
		private int RequiredCount;

		public bool UseForcedVariable;

		public bool UseTargetFromSpyManager;
	}
}
