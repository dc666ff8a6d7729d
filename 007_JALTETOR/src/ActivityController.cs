using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The campus's activities: the club activities there are, their owners, and which owner
	/// offers which.
	/// </summary>
	public class ActivityController
	{
		public readonly List<ActivityDefinition> AllClubActivities = new List<ActivityDefinition>();

		public readonly List<IActivityOwner> Owners = new List<IActivityOwner>();

		/// <summary> Which owner offers which activity. </summary>
		public readonly HashSet<(ActivityDefinition, IActivityOwner)> Available = new HashSet<(ActivityDefinition, IActivityOwner)>();

		/// <summary> Whether the owner offers the activity (to the character given, or anyone). </summary>
		public bool IsActivityAvailable(ActivityDefinition activity, IActivityOwner owner, CharacterInstance character)
		{
			return Available.Contains((activity, owner));
		}
	}
}
