/*
 * The saved progress of a named challenge schedule: its cooldown, its active and last challenge
 * IDs, and how many periods it has run.
 */
namespace JALTETOR
{
    public class ChallengeSchedule_SaveData
	{
            public string Name;
            public int    Cooldown;
            public int    ActiveChallengeID;
            public int    PeriodsRunning;
            public int    LastChallengeID;
    }
}
