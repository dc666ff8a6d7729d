namespace JALTETOR
{
    /// <summary>
    /// Texts of grades.
    /// </summary>
    public static class GradeUtils
    {
        /// <summary>
        /// The grade as shown for the level: the grade itself.
        /// </summary>
        public static string GetGradeString(Level level, FinanceManager financeManager, string grade) => grade;
    }
}
