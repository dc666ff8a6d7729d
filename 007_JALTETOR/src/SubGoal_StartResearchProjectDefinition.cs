/*
 * Holds serializable, data-only settings for a sub-goal about starting a research project, with
 * just a localised description.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StartResearchProjectDefinition : SubGoalDefinition
	{
		public BELLENO.Core.Localisation.LocalisedString Description;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
