using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The visual overrides loaded for the game, and those a character may wear.
	/// </summary>
	public class StaffVisualOverrideManager
	{
		public static StaffVisualOverrideManager Instance { get; } = new StaffVisualOverrideManager();

		public readonly List<StaffVisualOverrideDefinition> Overrides = new List<StaffVisualOverrideDefinition>();

		/// <summary>
		/// The overrides the character may wear: every one whose exclusion list does not name the
		/// character's ID.
		/// </summary>
		public IEnumerable<IStaffVisualOverrideDefinition> GetAllOverrides(CharacterDefinition character)
		{
			foreach (StaffVisualOverrideDefinition visualOverride in Overrides)
			{
				List<int> exclusions = visualOverride.StudentExclusionList;
				if (character != null && exclusions != null && exclusions.Contains(character.ID))
					continue;
				yield return visualOverride;
			}
		}
	}
}
