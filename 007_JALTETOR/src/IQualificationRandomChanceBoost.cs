/*
 * Declares a boost that gives an array of integer effects and a frequency in seconds.
 */
namespace JALTETOR
{
    public interface IQualificationRandomChanceBoost
    {
        int[] GetEffects();

        float GetFrequencyInSeconds();
    }
}
