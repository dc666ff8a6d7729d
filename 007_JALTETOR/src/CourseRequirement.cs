using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// One thing a course or campaign needs from its room: an item, in a number.
	/// </summary>
	public class CourseRequirement
	{
		public GameItemDefinition Item;
		public int Count;
		public LocalisedString DisplayText;
	}
}
