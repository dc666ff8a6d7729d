/*
 * Serializable definition holding a localised description and a tag string; CreateSubGoal builds a
 * SubGoal_Dummy that is handed this definition.
 */
using System;
using UnityEngine;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_DummyDefinition : SubGoalDefinition
	{
		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_Dummy(this);
		}

		public LocalisedString Description;

		public string Tag;
	}
}
