/*
 * The saved runtime state of one challenge: its state enum, its creation and start times, the
 * event flag, whether its start effects were already created, and their delay.
 */
namespace JALTETOR
{
    public class ChallengeSaveData
	{
            public Challenge.ChallengeState ChallengeState;
            public float                    TimeCreated;
            public float                    TimeStarted;
            public bool                     IsChallengeEvent;
            public bool                     EffectsOnStartCreated;
            public float                    StartEffectsDelay;
    }
}
