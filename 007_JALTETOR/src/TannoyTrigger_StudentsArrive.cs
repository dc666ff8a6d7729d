/*
 * A probability-based trigger definition whose Create returns null for any collection.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_StudentsArrive : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
