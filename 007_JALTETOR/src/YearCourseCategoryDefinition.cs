using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A course year: the rooms it is taught in and the staff it needs.
	/// </summary>
	public class YearCourseCategoryDefinition : CourseCategoryDefinition
	{
		public List<RoomDefinition> RequiredRooms = new List<RoomDefinition>();

		public List<StaffConfig> RequiredQualifications = new List<StaffConfig>();
	}
}
