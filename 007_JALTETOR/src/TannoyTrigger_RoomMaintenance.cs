/*
 * A probability-based trigger definition; its Create override returns null.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_RoomMaintenance : TannoyTriggerWithProbabilityDefinition
{
	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
