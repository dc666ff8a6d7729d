/*
 * Win-or-lose rule that maps a campus event to an ObjectiveCompletion.
 */
namespace JALTETOR;

public class WinLoseLogic_ChallengerScore : IWinLoseLogic
{
	public ObjectiveCompletion GetOutcome(CampusEventInstance campusEvent)
	{
		return default;
	}
}
