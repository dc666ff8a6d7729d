/*
 * Serializable contextual check on an ActivityInstance, set by a FixedCount flag, a minimum used
 * count, a minimum used ratio and a SuccessOnNoInteraction flag.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GAS;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.Grid;

namespace JALTETOR.GAS.Check
{
	[Serializable]
	public class CheckNewInteractedCount : ContextualCheck<ActivityInstance>
	{
		public bool FixedCount;
		
		public int MinUsedCount;
		
		public float MinUsedRatio;

		public bool SuccessOnNoInteraction;
	}
}
