/*
 * Holds a score display and foundation, university and name texts for one leaderboard podium
 * place. Refresh takes a LeaderboardUI_Row.Data value.
 */
using TMPro;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public class LeaderboardUI_Podium : MonoBehaviour
	{
		public void Refresh(LeaderboardUI_Row.Data dataIn)
		{
		}

		private void SetBlank()
		{
		}

		[SerializeField]
		private LeaderboardUI_ScoreDisplay _scoreDisplay;

		[SerializeField]
		private TMP_Text _foundationNameText;

		[SerializeField]
		private TMP_Text _universityNameText;

		[SerializeField]
		private TMP_Text _nameText;
	}
}
