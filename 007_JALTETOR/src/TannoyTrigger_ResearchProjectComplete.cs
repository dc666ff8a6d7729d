/*
 * A probability-based trigger definition with ReadyTimeout defaulting to 30; Create returns null.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_ResearchProjectComplete : TannoyTriggerWithProbabilityDefinition
{
	public float ReadyTimeout = 30f;

	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
