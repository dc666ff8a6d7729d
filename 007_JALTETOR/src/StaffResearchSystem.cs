using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Which staff members are researching, and how far their research has got.
	/// </summary>
	public class StaffResearchSystem
	{
		public enum EResearchCurrentStatus
		{
			None,
			Researching
		}

		private readonly Dictionary<Entity, EResearchCurrentStatus> _status = new Dictionary<Entity, EResearchCurrentStatus>();

		public void SetStatus(Entity staff, EResearchCurrentStatus status)
		{
			_status[staff] = status;
		}

		/// <summary>
		/// True when the staff member is researching now; status tells how far it has got.
		/// </summary>
		public bool IsResearching(Entity staff, out EResearchCurrentStatus status)
		{
			if (!_status.TryGetValue(staff, out status))
			{
				status = EResearchCurrentStatus.None;
			}
			return status != EResearchCurrentStatus.None;
		}
	}
}
