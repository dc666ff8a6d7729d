/*
 * Serializable contextual check on an ActivityInstance whose only setting is MinCount.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GAS;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.Grid;

namespace JALTETOR.GAS.Check
{
	[Serializable]
	public class CheckAreaOccupants : ContextualCheck<ActivityInstance>
	{
		public int MinCount;
	}
}
