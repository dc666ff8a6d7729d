using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The students' core system: courses whose running state changed are noted here and handed
    /// on once, on the system's next update.
    /// </summary>
    public partial class StudentCoreSystem : SystemBase
    {
        private readonly HashSet<CourseInstance> _changedCourses = new HashSet<CourseInstance>();

        /// <summary> Raised on update for each course that changed since the last update. </summary>
        public System.Action<CourseInstance> OnCourseChanged;

        public void Change(CourseInstance course)
        {
            _changedCourses.Add(course);
        }

        protected override void OnUpdate()
        {
            foreach (CourseInstance course in _changedCourses)
            {
                OnCourseChanged?.Invoke(course);
            }
            _changedCourses.Clear();
        }
    }
}
