/*
 * Extends the end-of-year slide with an array of AwardScreenIcon entries, overrides Show and adds
 * a private SetupNavigation step.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlideOverview :
AwardScreenSlideEndOfYear
	{
		[UnityEngine.SerializeField]
		private AwardScreenIcon[] _icons;

		public override bool Show(bool immediately)
		{
			return default(bool);
		}

		private void SetupNavigation()
		{
		}
	}
}
