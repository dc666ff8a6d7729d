/*
 * End-of-year results slide derived from AwardScreenSlide, with a pass-rate image and labels for
 * pass rate, continuing, graduating, average result, expelled, failed and drop-outs. Of the slides
 * here it is the only one that overrides GetCrowdReaction, and AwardScreenSlideOverview extends
 * it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideEndOfYear :
AwardScreenSlide
	{
		[UnityEngine.SerializeField]
		private UnityEngine.UI.Image _imagePassRate;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textPassRate;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textContinuing;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textGraduating;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textAverageResult;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textExpelled;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textFailed;

		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textDropOuts;

		/// <summary>
		/// Set in the Inspector together with _thresholdHighRate and the three colours below.
		/// Nothing here enforces that the low threshold is below the high one.
		/// </summary>
		[UnityEngine.SerializeField]
		private float _thresholdLowRate;

		[UnityEngine.SerializeField]
		private float _thresholdHighRate;

		[UnityEngine.SerializeField]
		private UnityEngine.Color _colorLow;

		[UnityEngine.SerializeField]
		private UnityEngine.Color _colorMed;

		[UnityEngine.SerializeField]
		private UnityEngine.Color _colorHigh;

		/// <summary>
		/// Per-instance reaction value, not serialized, so it is not saved with the scene or
		/// prefab.
		/// </summary>
		private AwardScreenSlide.ECrowdReaction _crowdReaction;

		/// <summary>
		/// AwardScreenSlideOverview inherits this override because it derives from this class.
		/// </summary>
		public override AwardScreenSlide.ECrowdReaction GetCrowdReaction()
		{
			return default(AwardScreenSlide.ECrowdReaction);
		}

		public override bool Show(bool immediately)
		{
			return default(bool);
		}
	}
}
