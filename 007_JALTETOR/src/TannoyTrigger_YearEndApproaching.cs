/*
 * A probability-based trigger definition whose Create override returns null every time.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_YearEndApproaching : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
