/*
 * A probability-based trigger definition; Create returns null whatever collection is given.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_UpgradeRequested : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
