/*
 * A save record mapping integer keys to challenge-mode scores, plus a count of challenges seen.
 */
namespace JALTETOR
{
	public class ChallengeModeScoreSaveData
    {
            public System.Collections.Generic.Dictionary<int, ChallengeModeScore> Scores;
            public int                                                            NumChallengesSeen;
    }
}
