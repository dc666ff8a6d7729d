using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The tutorial: whether menus may open, whether a tutorial step runs, and per student the
    /// teachers of their subjects and the challenges they completed.
    /// </summary>
    public class TutorialManager
    {
        private static TutorialManager _instance;

        public static TutorialManager Instance => _instance ??= new TutorialManager();

        private readonly Dictionary<StudentInstance, int> _challengesCompleted = new Dictionary<StudentInstance, int>();

        public bool canOpenMenus = true;

        public bool IsTutorialStepRunning { get; set; }

        /// <summary>
        /// The staff who may teach the student: the campus staff.
        /// </summary>
        public IEnumerable<StaffInstance> SubjectTeachers(StudentInstance student)
        {
            CampusState campusState = CampusState.Get();
            return campusState != null ? campusState.StaffInstances : new List<StaffInstance>();
        }

        public int NumChallengesFor(StudentInstance student)
        {
            return student != null && _challengesCompleted.TryGetValue(student, out int count) ? count : 0;
        }
    }
}
