using System.Collections.Generic;

namespace JALTETOR
{
	public partial class OverviewMenu_ClubsInspector
	{
		/// <summary>
		/// The club shown and its students.
		/// </summary>
		public OverviewStudentClub.Data ClubData { get; private set; }
		public List<OverviewStudentMenu.StudentDefinitionID> Students { get; private set; }

		public void Setup(OverviewStudentClub.Data clubData, List<OverviewStudentMenu.StudentDefinitionID> students)
		{
			ClubData = clubData;
			Students = students;
			// The club id is passed to Set as its number. ClubData and Students are stored first,
			// so both are already in place if Set reads them.
			Set((int)clubData.clubDefinitionID);
		}
	}
}
