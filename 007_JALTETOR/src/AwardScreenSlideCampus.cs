/*
 * Campus slide derived from AwardScreenSlide that overrides only Show. Its serialized fields are
 * an organisation widget, an environment image and label, a prestige label and a reward widget.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideCampus :
AwardScreenSlide
	{
		[SerializeField]
		private AwardOrganisationWidget _organisationWidget;

		[SerializeField]
		private UnityEngine.UI.Image _imageEnvironment;

		[SerializeField]
		private TMPro.TMP_Text _textEnvironment;

		[SerializeField]
		private TMPro.TMP_Text _textPrestige;

		[SerializeField]
		private AwardRewardWidget _rewardWidget;

		public override bool Show(bool immediately)
		{
			return default(bool);
		}
	}
}
