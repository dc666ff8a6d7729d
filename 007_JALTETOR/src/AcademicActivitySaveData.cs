/*
 * Holds the saved state of one academic activity as plain IDs, two ID lists, a creation flag and
 * an assessment score.
 */
using System.Collections.Generic;

namespace JALTETOR
{
    public struct AcademicActivitySaveData
    {
        public int ID;
        public int RoomID;
        public int Period;
        public int CourseID;
        public int TermDefinitionAssetID;
        public int ModuleClassID;
        public int TeacherID;
        public List<int> StudentIDs;
        public bool EntityCreated;
        public float AssessmentScore;
        public List<int> AttendanceIDs;
    }
}
