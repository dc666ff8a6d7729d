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

        public ChallengeCompletionState CompletionState { get; set; }

        /// <summary>
        /// Whether the challenge's content is on this machine; an uninstalled one prompts to install.
        /// </summary>
        public bool IsInstalled { get; set; }

        public string DescriptionOnMap;

        /// <summary>
        /// Key of the continent under which the online metadata keeps this challenge's results.
        /// </summary>
        public string ContinentLabel;
        /// <summary>
        /// The world the challenge plays in; null for the remix mode's own world.
        /// </summary>
        public GameplayWorldConfig GameplayWorld;
        public RemixChallengeConfig Config;
    }
}
