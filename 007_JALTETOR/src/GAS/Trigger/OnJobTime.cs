/*
 * Serializable contextual trigger on a StaffInstance, set by a Time that defaults to 0.1, an
 * AnyJob flag and a job definition list that starts empty.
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
	public class OnJobTime : ContextualTrigger<StaffInstance>
	{
		public float Time = 0.1f;

		public bool AnyJob;

		public List<StaffJobDefinition> Jobs       = new List<StaffJobDefinition> ();
	}
}
