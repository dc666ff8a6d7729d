/*
 * A probability-based trigger definition; Create ignores its collection and returns null.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_NewYearStart : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
