using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A course term: the rooms it is taught in and the staff it needs.
	/// </summary>
	public class TermCourseCategoryDefinition : CourseCategoryDefinition
	{
		public List<RoomDefinition> RequiredRooms = new List<RoomDefinition>();

		public List<StaffConfig> RequiredQualifications = new List<StaffConfig>();
	}
}
