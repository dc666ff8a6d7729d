/*
 * Serializable contextual check on a Node whose only setting is MinParticipant.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GAS;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.GOOSE;

namespace JALTETOR.GAS.Check
{
	[Serializable]
	public class CheckChildrenCount : ContextualCheck<Node>
	{
		public int MinParticipant;
	}
}
