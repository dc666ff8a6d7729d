/*
 * A trigger definition with an integer MaxCount; its Create returns null.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_PastoralAttribute : TannoyTriggerDefinition
{
	public int MaxCount;

	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
