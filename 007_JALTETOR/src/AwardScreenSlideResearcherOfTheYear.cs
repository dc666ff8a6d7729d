/*
 * Slide derived from AwardScreenSlide with a StaffPhotoUI, labels for name, job title and research
 * points, and a reward widget. It overrides only Show and inherits the rest.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideResearcherOfTheYear :
AwardScreenSlide
	{
		[SerializeField]
		private StaffPhotoUI _staffPhoto;

		[SerializeField]
		private TMPro.TMP_Text _textStaffName;

		[SerializeField]
		private TMPro.TMP_Text _textJobTitle;

		[SerializeField]
		private TMPro.TMP_Text _textResearchPoints;

		[SerializeField]
		private AwardRewardWidget _rewardWidget;

		public override bool Show(bool immediately)
		{
			return default(bool);
		}
	}
}
