/*
 * Serializable definition with a required amount, a course, a room and a description;
 * CreateSubGoal passes it to a new SubGoal_EarnXP.
 */
using System;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_EarnXPDefinition : SubGoalDefinition
	{
		/// <summary> When set, only XP from offerings counts toward the goal. </summary>
		public bool IncludeTallyOfferings;

		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_EarnXP(this);
		}

		/// <summary>
		/// Overrides the base icon so it follows the assigned Course, passed unchecked to
		/// F_H.GetIconForCourse; changing Course changes the icon.
		/// </summary>
		public override AssetReferenceAtlasedSprite GetSubgoalIcon()
		{
			return F_H.GetIconForCourse(this.Course);
		}

		public LocalisedString Description;

		public int RequiredAmount;

		public CourseLiteDefinition Course;

		public RoomLiteDefinition Room;
	}
}
