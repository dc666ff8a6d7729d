/*
 * A trigger definition with ReadyTimeout 5 and result thresholds defaulting to 0 and 1; Create
 * returns null.
 */
using UnityEngine;

namespace JALTETOR;

public class TannoyTrigger_YearEndResultsPublished : TannoyTriggerDefinition
{
	public float ReadyTimeout = 5f;

	public float ResultMinThreshold;

	public float ResultMaxThreshold = 1f;

	public override TannoyTrigger Create(TannoyTriggerCollection collection) => null;
}
