namespace JALTETOR
{
    /// <summary>
    /// Campus-wide checks the training screens make.
    /// </summary>
    public static class CampusUtilities
    {
        /// <summary>
        /// The state of the campus being played.
        /// </summary>
        public static CampusState CurrentCampusState => CampusState.Get();

        /// <summary>
        /// Whether the training path clashes with a course already under way; conflictingCoursePath
        /// names that course.
        /// </summary>
        public static bool IsCourseConflicting(QualificationDefinition qualification, StaffTrainingDefinition trainingPath, out QualificationDefinition conflictingCoursePath)
        {
            conflictingCoursePath = null;
            return false;
        }

        /// <summary>
        /// Whether a boss challenge can be taken on now, with the given checks.
        /// </summary>
        public static bool CanTackleBossChallenge(int challengeIndex, bool bossChallenge, bool checkOnShift, bool checkBossRoundReward, bool checkDateChecksOut)
        {
            return false;
        }

        /// <summary>
        /// The days a training along the path takes.
        /// </summary>
        public static int CalculateFinalTrainingTime(StaffTrainingDefinition trainingPath, bool includeRigourTimeBonus)
        {
            return QualificationDefinition.EstimatedTimeTrainingDays;
        }
    }
}
