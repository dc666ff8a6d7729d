/*
 * A probability-based trigger definition whose Create override always returns null.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_NewCourseStarting : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
