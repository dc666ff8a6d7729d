namespace JALTETOR
{
    /// <summary>
    /// A challenge effect that runs every update while its challenge is active.
    /// </summary>
    public abstract class ChallengeEffectUpdateInstance : ChallengeEffectInstance
    {
    }
}
