/*
 * Fills one leaderboard scroll-view row from a Data record: position, player, university and
 * foundation names, score, avatar, rival icon, and a background tint that alternates with the row
 * index.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using TMPro;

namespace JALTETOR
{
	public class LeaderboardUI_Row : ScrollViewItem
	{
		/// <summary>
		/// Row payload; Index is zero-based and drives both the shown position and the light and
		/// dark alternation.
		/// </summary>
		public class Data : IData
		{
			public string FoundationName;
			public string UniversityName;
			public string PlayerName;
			public IPlatformPlayerInfo PlayerInfo;
			public Sprite RivalIcon;
			public bool IsCurrentPlayer;

			public float Score;
			public UniversityLeaderboards ScoreType;
            
			public int Index { get; set; }
		}

		public enum EColourVariation
		{
			Light = 0,
			Dark = 1
		}

		[SerializeField]
		private UINavigationFocus _navigation;
		
		[SerializeField]
		private TMP_Text _positionText;
		[SerializeField]
		private TMP_Text _nameText;
		[SerializeField]
		private Image _rivalImage;
		[SerializeField]
		private UIPlatformAvatarImage _avatarImage;
		[SerializeField]
		private TMP_Text _foundationNameText;
		[SerializeField]
		private TMP_Text _universityNameText;
		[SerializeField]
		private LeaderboardUI_ScoreDisplay _leaderboardUIScoreDisplay;

		[SerializeField]
		private Image _backgroundImage;
		[SerializeField]
		private Color _lightColour;
		[SerializeField]
		private Color _darkColour;
		[SerializeField]
		private Color _playerColour;

		public override UINavigationFocus NavigationFocus => _navigation;
		public EColourVariation ColourVariation { get; private set; }
		public bool CurrentPlayersRow { get; private set; }

		/// <summary>
		/// After the base refresh, input that is not this Data type returns early and leaves the
		/// row's previous contents in place.
		/// </summary>
		public override void Refresh(IData dataIn)
		{
			base.Refresh(dataIn);
			if (dataIn is not Data data)
			{
				return;
			}
			// Index 0 shows "1." and Index 9 shows "10.".
			_positionText.text = $"{(data.Index + 1)}.";
			_nameText.text = data.PlayerName;
			_foundationNameText.text = data.FoundationName;
			// The foundation name is filled in but hidden; only the university name is shown.
			_foundationNameText.enabled = false;
			_universityNameText.text = data.UniversityName;
			_universityNameText.enabled = true;

			_leaderboardUIScoreDisplay.Set(data.ScoreType, data.Score);
			// A null PlayerInfo passes a null icon to the avatar image.
			_avatarImage.Set(data.PlayerInfo?.DisplayIcon);
			_rivalImage.sprite = data.RivalIcon;
			// Even indices are Light and odd indices Dark: Index 3 gives Dark and so the
			// _darkColour background.
			ColourVariation = data.Index % 2 == 0 ? EColourVariation.Light : EColourVariation.Dark;
			_backgroundImage.color = ColourVariation == EColourVariation.Light ? _lightColour : _darkColour;
			// Only recorded; this method does not change the row's look for the current player.
			CurrentPlayersRow = data.IsCurrentPlayer;
		}

		public override void OnNavigationSet(
		    ScrollViewItem up,
		    ScrollViewItem down,
		    ScrollViewItem left,
		    ScrollViewItem right
		)
		{
			base.OnNavigationSet(up, down, left, right);
		}
	}
}
