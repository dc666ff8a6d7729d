/*
 * Another IWinLoseLogic that maps a campus event to an ObjectiveCompletion.
 */
namespace JALTETOR;

public class WinLoseLogic_Cheeseball : IWinLoseLogic
{
	public ObjectiveCompletion GetOutcome(CampusEventInstance campusEvent)
	{
		return default;
	}
}
