/*
 * Serializable trigger whose only setting is Time, 0.1 by default.
 */
using System;
using BELLENO.Core.GAS.Trigger;

namespace JALTETOR.GAS.Trigger
{
	[Serializable]
	public class OnTime : BaseTrigger
	{
		public float Time = 0.1f;
	}
}
