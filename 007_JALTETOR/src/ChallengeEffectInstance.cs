namespace JALTETOR
{
    /// <summary>
    /// The running form of a ChallengeEffect for one challenge.
    /// </summary>
    public abstract class ChallengeEffectInstance
    {
    }
}
