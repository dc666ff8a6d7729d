/*
 * Saved statistics for one year: an average exam score, counts of student outcomes for that year,
 * and running lifetime totals, most also split per key in an int-to-int dictionary.
 */
using System.Collections.Generic;

namespace JALTETOR
{
    public struct AcademicYearStatsSaveData
    {
        public int Year;
        public float AverageExamScore;
        public int NumStudentsAtStartOfYear;
        public int NumStudentsGraduated;
        public int NumStudentsFailed;
        public int NumStudentsDroppedOut;
        public int NumStudentsExpelled;
        /// <summary>
        /// Each per-course dictionary maps an int key to a count; being reference types, they are
        /// null in a default struct until assigned.
        /// </summary>
        public Dictionary<int, int> NumStudentsGraduatedPerCourse;
        public Dictionary<int, int> NumStudentsFailedPerCourse;
        public Dictionary<int, int> NumStudentsDroppedOutPerCourse;
        public Dictionary<int, int> NumStudentsExpelledPerCourse;
        /// <summary>
        /// Lifetime fields sit beside the single-year counts, and only the lifetime set has a
        /// started-per-course dictionary.
        /// </summary>
        public int LifetimeNumStudentsGraduated;
        public int LifetimeNumStudentsStarted;
        public int LifetimeNumStudentsFailed;
        public int LifetimeNumStudentsDroppedOut;
        public int LifetimeNumStudentsExpelled;
        public Dictionary<int, int> LifetimeNumStudentsStartedPerCourse;
        public Dictionary<int, int> LifetimeNumStudentsGraduatedPerCourse;
        public Dictionary<int, int> LifetimeNumStudentsFailedPerCourse;
        public Dictionary<int, int> LifetimeNumStudentsDroppedOutPerCourse;
        public Dictionary<int, int> LifetimeNumStudentsExpelledPerCourse;
    }
}
