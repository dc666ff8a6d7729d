using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The students' career mode: its assignments, among them the training requests.
	/// </summary>
	public class StudentManager
	{
		/// <summary>
		/// Created once on first use of the type, and shared by every caller.
		/// </summary>
		public static StudentManager Instance { get; } = new StudentManager();

		public CareerModeData CareerMode { get; } = new CareerModeData();

		public class CareerModeData
		{
			public AssignmentManagerData AssignmentManager { get; } = new AssignmentManagerData();
		}

		public class AssignmentManagerData
		{
			public AssignmentList Assignments { get; } = new AssignmentList();
		}

		public class AssignmentList
		{
			private readonly List<object> _trainingRequests = new List<object>();

			/// <summary>
			/// Returns the live list, not a copy, so callers' adds and removes change the stored
			/// requests.
			/// </summary>
			public List<object> GetTrainingRequests() => _trainingRequests;
		}
	}
}
