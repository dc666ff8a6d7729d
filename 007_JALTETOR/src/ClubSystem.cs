using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Knows the clubs of the campus: each club's definition by its ID, and the free-time clubs each
	/// student (by ID) has signed up to.
	/// </summary>
	public class ClubSystem
	{
		private static ClubSystem _instance;

		private readonly Dictionary<int, ClubDefinition> _clubsById = new Dictionary<int, ClubDefinition>();

		private readonly Dictionary<int, List<DownTimeClubDefinition>> _clubsByStudent = new Dictionary<int, List<DownTimeClubDefinition>>();

		public static ClubSystem GetInstance() => _instance ??= new ClubSystem();

		/// <summary> The free-time clubs of the student with this ID; empty when it has none. </summary>
		public IEnumerable<DownTimeClubDefinition> GetClubsByStudent(int studentId) =>
			_clubsByStudent.TryGetValue(studentId, out var clubs) ? clubs : new List<DownTimeClubDefinition>();

		/// <summary> The club with this ID; null when no club has it. </summary>
		public ClubDefinition GetClubsById(int clubId) => _clubsById.TryGetValue(clubId, out var club) ? club : null;
	}
}
