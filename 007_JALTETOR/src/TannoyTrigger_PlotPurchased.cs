/*
 * A probability-based trigger definition whose Create returns null for every call.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_PlotPurchased : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
