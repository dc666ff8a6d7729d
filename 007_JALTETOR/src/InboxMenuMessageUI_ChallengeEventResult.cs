/*
 * Fills a three-round challenge result panel from a ChallengeEventResultInbox. The round
 * definition's overrideRoundsInResults chooses between a normal and an alternate set of round
 * rows. For each round it finds child objects by fixed paths under the row and toggles score,
 * completion status and medal icons. It then writes a goal score and a gold value.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR
{
	public class InboxMenuMessageUI_ChallengeEventResult : InboxMessageUI
	{
		public override void Open(MessageInbox messageIn)
		{
			base.Open(messageIn);
			ChallengeEventResultInbox challengeEventResultInbox = this._message as ChallengeEventResultInbox;
			// Other message types leave the panel with only what the base Open sets.
			if (challengeEventResultInbox != null)
			{
				ChallengeHistorySummary result = challengeEventResultInbox.Result;
				// Exactly three round results are required; any other count logs an error and
				// leaves the rows untouched.
				if (result.roundResults.Length != 3)
				{
					Debug.LogError("Invalid number of round results in challenge inbox message.");
				}
				else
				{
					RoundDefinition currentRoundDefinition = challengeEventResultInbox.CurrentRoundDefinition;
					// Exactly one of the two roots is active, and every row in both sets is
					// activated. The chosen array needs at least three rows.
					this._rootRounds.gameObject.SetActive(!currentRoundDefinition.overrideRoundsInResults);
					this._rootAlternateRounds.gameObject.SetActive(currentRoundDefinition.overrideRoundsInResults);
					Transform[] rounds = this._rounds;
					for (int i = 0; i < rounds.Length; i++)
					{
						rounds[i].gameObject.SetActive(true);
					}
					Transform[] roundsAlternate = this._roundsAlternate;
					for (int i = 0; i < roundsAlternate.Length; i++)
					{
						roundsAlternate[i].gameObject.SetActive(true);
					}
					for (int i = 0; i < 3; i++)
					{
						Transform roundRow = (currentRoundDefinition.overrideRoundsInResults ? this._roundsAlternate[i] : this._rounds[i]);
						Transform scoreValue = roundRow.Find("ChallengeStatus/CompletionUI/Score/Value");
						scoreValue.gameObject.SetActive(result.roundResults[i].isComplete);
						scoreValue.GetComponent<TMP_Text>().SetText(result.roundResults[i].Score.ToString());
						// A complete round shows Completed and its score. An incomplete round
						// shows Failed while the whole challenge is not completed, and
						// NotCompleted once it is.
						roundRow.Find("ChallengeStatus/CompletionUI/Failed").gameObject.SetActive(!result.roundResults[i].isComplete && !result.isChallengeCompleted);
						roundRow.Find("ChallengeStatus/CompletionUI/Completed").gameObject.SetActive(result.roundResults[i].isComplete);
						roundRow.Find("ChallengeStatus/CompletionUI/NotCompleted").gameObject.SetActive(!result.roundResults[i].isComplete && result.isChallengeCompleted);
						roundRow.Find("MedalResult/Icons/Gold").gameObject.SetActive(result.roundResults[i].earnedMedal == EChallengeEventMedalType.Gold);
						roundRow.Find("MedalResult/Icons/Silver").gameObject.SetActive(result.roundResults[i].earnedMedal == EChallengeEventMedalType.Silver);
						roundRow.Find("MedalResult/Icons/Bronze").gameObject.SetActive(result.roundResults[i].earnedMedal == EChallengeEventMedalType.Bronze);
						roundRow.Find("MedalResult/Icons/None").gameObject.SetActive(result.roundResults[i].earnedMedal == EChallengeEventMedalType.None);
						// MedalAwarded relies on enum order, so any medal ranked above None
						// counts.
						roundRow.Find("MedalResult/MedalAwarded").gameObject.SetActive(result.roundResults[i].earnedMedal > EChallengeEventMedalType.None);
						roundRow.Find("MedalResult/NoMedalAwarded").gameObject.SetActive(result.roundResults[i].earnedMedal == EChallengeEventMedalType.None);
						// The goal for round index 2 is round 1's score minus round 0's: scores of
						// 700 and 900 at indexes 0 and 1 give 200.
						if (i > 1)
						{
							int scoreDifference = result.roundResults[i - 1].Score - result.roundResults[i - 2].Score;
							roundRow.Find("MedalResult/Info/Goal/Score").GetComponent<TMP_Text>().SetText(scoreDifference.ToString());
						}
						else
						{
							// Round 0 takes medalMinimumsWinLoose.x and round 1 takes
							// medalMinimumsFD.y.
							int minScore = ((i == 0) ? currentRoundDefinition.medalMinimumsWinLoose.x : currentRoundDefinition.medalMinimumsFD.y);
							roundRow.Find("MedalResult/Info/Goal/Score").GetComponent<TMP_Text>().SetText(minScore.ToString());
						}
						// The gold value follows the same choice, so round 2 also shows
						// medalMinimumsFD.y.
						roundRow.Find("MedalResult/Info/Medals/Gold/Value").GetComponent<TMP_Text>().SetText((i == 0) ? currentRoundDefinition.medalMinimumsWinLoose.x.ToString() : currentRoundDefinition.medalMinimumsFD.y.ToString());
					}
				}
			}
		}

		public InboxMenuMessageUI_ChallengeEventResult()
		{
		}

		[SerializeField]
		private TMP_Text _textTitle;

		[SerializeField]
		private TMP_Text _textDescription;

		[SerializeField]
		private WidgetChallengeReward _rewards;

		[SerializeField]
		private Transform _rootRounds;

		[SerializeField]
		private Transform _rootAlternateRounds;

		[SerializeField]
		private Transform[] _rounds;

		[SerializeField]
		private Transform[] _roundsAlternate;
	}
}
