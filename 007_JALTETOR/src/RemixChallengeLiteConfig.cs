using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Lightweight config of a remix challenge.
    /// </summary>
    public class RemixChallengeLiteConfig : ScriptableObjectWithID
    {
        public enum ChallengeCompletionState
        {
            NotStarted,
            Completed,
        }
    }
}
