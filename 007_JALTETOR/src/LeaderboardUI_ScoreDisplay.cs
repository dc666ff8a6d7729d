/*
 * Shows a leaderboard score either as a number or as a bar; after each call exactly one of the two
 * roots is active.
 */
using BELLENO.Core;
using UnityEngine;
using TMPro;

namespace JALTETOR
{
	public class LeaderboardUI_ScoreDisplay : MonoBehaviour
	{
		[SerializeField]
		private GameObject _rootText;
		[SerializeField]
		private GameObject _rootBar;
		[SerializeField]
		private TMP_Text _scoreText;
		[SerializeField]
		private WidgetBar _scoreBar;

        public void Set(UniversityLeaderboards scoreType, float value)
        {
            // Every call first hides both roots and empties the text and bar, so no earlier score
            // is left showing.
            ResetDisplay();
            switch (scoreType)
            {
                case UniversityLeaderboards.ResearchTokens:
                    // Research tokens are cast to int, dropping the fraction, then digit-grouped:
                    // 12345.9 shows as 12,345 under a comma-grouping culture.
                    _scoreText.text = $"{(int)value:N0}";
                    _rootText.SetActive(true);
                    break;
                default:
                    // Every other score type treats the value as the bar's normalised fill.
                    _scoreBar.NormalisedValue = value;
                    _rootBar.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Blank shows the text root with empty text.
        /// </summary>
        public void SetBlank()
        {
            ResetDisplay();
            _rootText.SetActive(true);
        }

        private void ResetDisplay()
        {
            _rootText.SetActive(false);
            _rootBar.SetActive(false);
            _scoreText.text = string.Empty;
            _scoreBar.NormalisedValue = 0;
        }
    }
}
