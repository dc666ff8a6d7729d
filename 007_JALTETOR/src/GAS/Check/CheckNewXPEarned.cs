/*
 * Serializable contextual check on a Node holding one float threshold, MinAverageEarned.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GAS;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.GOOSE;

namespace JALTETOR.GAS.Check
{
	[Serializable]
	public class CheckNewXPEarned : ContextualCheck<Node>
	{
		public float MinAverageEarned;
	}
}
