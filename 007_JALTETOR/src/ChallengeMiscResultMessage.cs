/*
 * Advisor-unlock message holding a reward list and objective definition in public fields.
 */
using System.Collections.Generic;

namespace JALTETOR
{
	public class ChallengeMiscResultMessage : MessageAdvisorUnlock
	{
		/// <summary>
		/// Accepts both values, but the body assigns neither field.
		/// </summary>
		public ChallengeMiscResultMessage(ObjectiveDefinition definition, List<IReward> rewards)
		{
		}

		public List<IReward> Rewards;

		public ObjectiveDefinition ObjectiveDefinition;
	}
}
