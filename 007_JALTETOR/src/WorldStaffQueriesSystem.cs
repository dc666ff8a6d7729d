using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The world's record of each staff member's satisfaction per major; values are 0 to 100.
	/// </summary>
	public class WorldStaffQueriesSystem
	{
		private readonly Dictionary<(Entity, StaffSatisfactionMajor), float> _satisfaction = new Dictionary<(Entity, StaffSatisfactionMajor), float>();

		public void SetSatisfaction(Entity staff, StaffSatisfactionMajor major, float value)
		{
			_satisfaction[(staff, major)] = value;
		}

		public float GetSatisfaction(Entity staff, StaffSatisfactionMajor major)
		{
			return _satisfaction.TryGetValue((staff, major), out float value) ? value : 0f;
		}

		/// <summary>
		/// The mean satisfaction over the given majors, or over every major when majors is null;
		/// with excludeTransient the transient temperature is left out.
		/// </summary>
		public float GetTotalSatisfaction(Entity staff, StaffSatisfactionMajor[] majors, bool excludeTransient)
		{
			majors ??= (StaffSatisfactionMajor[])System.Enum.GetValues(typeof(StaffSatisfactionMajor));
			float total = 0f;
			int count = 0;
			foreach (StaffSatisfactionMajor major in majors)
			{
				if (excludeTransient && major == StaffSatisfactionMajor.Transienttemperature)
					continue;
				total += GetSatisfaction(staff, major);
				count++;
			}
			return count > 0 ? total / count : 0f;
		}
	}
}
