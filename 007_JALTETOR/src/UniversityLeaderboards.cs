/*
 * Leaderboard kinds; None is -1, so the zero default is Happiness, not None.
 */
namespace JALTETOR
{
  public enum UniversityLeaderboards
  {
    None = -1, // 0xFFFFFFFF
    Happiness,
    Level,
    PassRate,
    AverageAssessmentScore,
    NumberOfStudents,
    YearlyProfit,
    Prestige,
    Stars,
    Kudosh,
    Cash,
    AcademicEro,
    Beauty,
    Populace,
    Relationships_HappyCouples,
    Reputation,
    ResearchTokens,
  }
}
