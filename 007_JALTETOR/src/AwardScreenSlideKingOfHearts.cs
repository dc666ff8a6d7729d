/*
 * Slide derived from AwardScreenSlide with an organisation widget, three relationship-statistics
 * labels and a reward widget. It overrides only Show, so crowd reaction, hiding and transitions
 * come from the base class.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideKingOfHearts :
AwardScreenSlide
	{
		[UnityEngine.SerializeField]
		private AwardOrganisationWidget _organisationWidget;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textTotalRelationships;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textMostCommonType;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textMostCommonCount;

		[UnityEngine.SerializeField]
		private AwardRewardWidget _rewardWidget;

		public override bool Show(bool immediately)
		{
			return default(bool);
		}
	}
}
