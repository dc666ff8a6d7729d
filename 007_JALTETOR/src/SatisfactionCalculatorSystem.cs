using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Works out staff satisfaction per major while staff are away from their usual work; values
	/// are 0 to 100.
	/// </summary>
	public class SatisfactionCalculatorSystem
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
	}
}
