/*
 * Enumeration of five challenge score kinds, with Default as zero.
 */
namespace JALTETOR;

public enum EChallengeScoreType
{
	Default,
	Time,
	Balance,
	GrossProfit_Total,
	StudentsLevelUp
}
