using System;

namespace JALTETOR
{
    /// <summary>
    /// Remix mode's state: the trophies won, whether a full remix playthrough is done, and the event menus listen to
    /// when a remix session starts or ends.
    /// </summary>
    public class RemixController
    {
        /// <summary>
        /// The data a remix challenge-complete popup is sent with.
        /// </summary>
        public class MessagePopupDataFormat
        {
            /// <summary>
            /// The popup's title: the challenge's name.
            /// </summary>
            public string MessageTitle;

            /// <summary>
            /// The score of this run.
            /// </summary>
            public ChallengeModeScore ScoreResult;

            /// <summary>
            /// The best score of the challenge.
            /// </summary>
            public ChallengeModeScore Hiscore;

            public bool IsRemixSession;

            public bool IsNewHighScore;

            /// <summary>
            /// The data as the challenge-complete popup reads it.
            /// </summary>
            public MessagePopupDataFormat ToWelcomeBackToMyCutscene_ChallengeComplete()
            {
                return this;
            }
        }

        /// <summary>
        /// Raised with true when a remix session starts and false when it ends.
        /// </summary>
        public event Action<bool> RemixStateChanged;

        public bool IsRemixActive { get; private set; }

        public int TrophyCount { get; set; }

        public bool HasCompletedRemixPlaythrough { get; set; }
        /// <summary>
        /// The challenge the next remix session plays.
        /// </summary>
        public RemixChallengeConfig CurrentChallengeConfig { get; private set; }
        public void SetCurrentChallengeConfig(RemixChallengeConfig config)
        {
            CurrentChallengeConfig = config;
        }

        public void SetRemixActive(bool active)
        {
            if (IsRemixActive == active) return;
            IsRemixActive = active;
            RemixStateChanged?.Invoke(active);
        }
    }
}
