/*
 * Declares a remix challenge option that applies itself, with no arguments or result.
 */
namespace JALTETOR
{
    public interface IRemixChallengeOption
    {
        void Apply();
    }
}
