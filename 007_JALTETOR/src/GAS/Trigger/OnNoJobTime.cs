/*
 * Serializable contextual trigger on a StaffInstance with the same settings as OnJobTime: Time
 * defaulting to 0.1, an AnyJob flag and an initially empty job list.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GAS;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.GAS.Trigger;

namespace JALTETOR.GAS.Trigger
{
	[Serializable]
	public class OnNoJobTime : ContextualTrigger<StaffInstance>
	{
		public float Time = 0.1f;
		public bool AnyJob;
		public List<StaffJobDefinition> Jobs       = new List<StaffJobDefinition> ();
	}
}
