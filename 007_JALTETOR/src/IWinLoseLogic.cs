/*
 * Decides the outcome of a campus event as an objective completion.
 */
#nullable enable

namespace JALTETOR
{
    public interface IWinLoseLogic
    {
        ObjectiveCompletion GetOutcome(CampusEventInstance campusEvent);
    }
}
