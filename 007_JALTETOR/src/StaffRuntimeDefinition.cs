using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A staff member's definition as it stands in a running game: the level reached in each
	/// qualification.
	/// </summary>
	public class StaffRuntimeDefinition
	{
		public readonly Dictionary<QualificationDefinition, int> Levels = new Dictionary<QualificationDefinition, int>();

		/// <summary> The level reached in the qualification; 0 when it is not learned. </summary>
		public int GetLevel(QualificationDefinition qualification)
		{
			return qualification != null && Levels.TryGetValue(qualification, out int level) ? level : 0;
		}
	}
}
