/*
 * Tooltip derived from TooltipAnimated, with two Inspector-assigned text labels and a Set entry
 * point that takes an Award.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardFailedTooltip :
TooltipAnimated
	{
		[SerializeField]
		private TMPro.TMP_Text _textAwardName;

		[SerializeField]
		private TMPro.TMP_Text _textOrganisationName;

		public void Set(Award award)
		{
		}
	}
}
