/*
 * A probability-based trigger definition; Create returns null whatever collection is passed.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_MarketingCampaignComplete : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
