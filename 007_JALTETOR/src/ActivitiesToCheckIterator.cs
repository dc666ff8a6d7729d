using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	/// <summary>
	/// The activities an activity search walks through, by index: the running ones (Active) or every
	/// one there is (Totality).
	/// </summary>
	public struct ActivitiesToCheckIterator
	{
		public enum mode
		{
			Active,
			Totality
		}

		private readonly List<ActivityInstance> _activities;

		public ActivitiesToCheckIterator(ECGraph graph, mode searchMode)
		{
			_activities = new List<ActivityInstance>();
			foreach (ManagedEntity managed in ManagedEntityDirectory.All)
				if (managed is ActivityInstance activity && (searchMode == mode.Totality || activity.Entity.Exists()))
					_activities.Add(activity);
		}

		public int count => _activities?.Count ?? 0;

		/// <summary>
		/// The activity at the index; ActivityInstance.Invalid outside the range.
		/// </summary>
		public ActivityInstance this[int index] => index >= 0 && index < count ? _activities[index] : ActivityInstance.Invalid;
	}
}
