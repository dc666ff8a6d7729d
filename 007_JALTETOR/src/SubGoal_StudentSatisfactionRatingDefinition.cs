/*
 * Holds serializable settings for a student satisfaction sub-goal: which rating to check, a target
 * percent, a relative flag, a list of courses and a keep-running flag.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_StudentSatisfactionRatingDefinition : SubGoalDefinition
	{
		/// <summary>
		/// Values serialize by position, so Academic is 0 and RoomPrestige is 8; inserting one in
		/// the middle shifts every later value in saved assets.
		/// </summary>
		public enum Rating
		{
			Academic,
			Needs,
			House,
			Clubs,
			Attractiveness,
			ThermalComfort,
			Relationship,
			Overall,
			RoomPrestige
		}

		public bool IsRelative;

		public Rating RatingType;

		public int TargetPercent;

		public BELLENO.Core.Localisation.LocalisedString Description;

		public CourseLiteDefinition[] Courses;

		/// <summary>
		/// Separate serialized field from the KeepRunningIfComplete override below; the two are
		/// read independently.
		/// </summary>
		public bool KeepRunning;

		public override bool KeepRunningIfComplete => false;

		public override ISubGoal CreateSubGoal()
		{
			return null;
		}
	}
}
