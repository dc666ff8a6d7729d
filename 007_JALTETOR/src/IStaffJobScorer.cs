/*
 * Declares a float score for a StaffJobInstance paired with a StaffInstance.
 */
namespace JALTETOR
{
    public interface IStaffJobScorer
    {
        float CalculateScore(StaffJobInstance job, StaffInstance staff);
    }
}
