using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// Setting for earning club XP; RequiredXP is a float, so the target may be fractional.
	/// </summary>
	[Serializable]
	public class SubGoal_EarnClubXPDefinition : SubGoalDefinition
	{
		/// <summary> The club whose XP counts toward the goal. </summary>
		public int TargetClubId;

		public override bool KeepRunningIfComplete
		{
			get
			{
				// Always false: the goal does not keep running after completion.
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_EarnClubXP(this);
		}

		public LocalisedString Description;

		public float RequiredXP;

		public ClubLiteDefinition Club;
	}
}
