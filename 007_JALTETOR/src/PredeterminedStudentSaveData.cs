/*
 * Holds the first and last name of a student built from a scenario's student record.
 */
namespace JALTETOR
{
    public struct PredeterminedStudentSaveData
    {
        /// <summary>
        /// The nullable return type lets the factory hand back no value for a record.
        /// </summary>
        public static PredeterminedStudentSaveData? Create(LevelScenarioV2.StudentRecord studentRecord)
        {
            return default;
        }

        public string FirstName;

        public string LastName;
    }
}
