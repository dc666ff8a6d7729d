/*
 * Dropout thresholds for warning, change of mind and urgency, plus countdown.
 */
using System;

namespace JALTETOR;

[Serializable]
public struct StudentDropoutSettings
{
	public float ThresholdWarning;

	public float ThresholdChangeOfMind;

	public float ThresholdUrgent;

	public float CountdownTimer;
}
