/*
 * Clubs slide derived from AwardScreenSlide, with an organisation widget, two club-count labels, a
 * most-popular label and icon, and a reward widget.
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.Addressables;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideQueenOfClubs :
AwardScreenSlide
	{
		[SerializeField]
		private AwardOrganisationWidget _organisationWidget;

		[SerializeField]
		private TMPro.TMP_Text _textNumberOfClubs;

		[SerializeField]
		private TMPro.TMP_Text _textNumberInClubs;

		[SerializeField]
		private TMPro.TMP_Text _textMostPopular;

		[SerializeField]
		private UnityEngine.UI.Image _iconMostPopular;

		[SerializeField]
		private AwardRewardWidget _rewardWidget;

		/// <summary>
		/// Kept as a field beside _iconMostPopular so that OnDestroy, which Unity runs at teardown,
		/// can reach it after Show returns.
		/// </summary>
		private SpriteAsyncOperationHandle _iconMostPopularOperationHandle;

		public override bool Show(bool immediately)
		{
			return default(bool);
		}

		private void OnDestroy()
		{
		}
	}
}
