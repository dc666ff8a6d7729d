/*
 * Academic excellence slide derived from AwardScreenSlide, with an organisation widget, a grade
 * image, a score label and a reward widget. It overrides Show and keeps a sprite operation handle
 * next to the grade image for OnDestroy.
 */
using System.Runtime.CompilerServices;
using BELLENO.Core.Addressables;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideAcademicExcellence :
AwardScreenSlide
	{
		[SerializeField]
		private AwardOrganisationWidget _organisationWidget;

		[SerializeField]
		private UnityEngine.UI.Image _imageGrade;

		[SerializeField]
		private TMPro.TMP_Text _textAssessmentScore;

		[SerializeField]
		private AwardRewardWidget _rewardWidget;

		private SpriteAsyncOperationHandle _imageGradeOperationHandle;

		public override bool Show(bool immediately)
		{
			return default(bool);
		}

		private void OnDestroy()
		{
		}
	}
}
