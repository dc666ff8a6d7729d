/*
 * Learning rate bounds, a random wiggle factor and a distribution curve.
 */
using System;

namespace JALTETOR;

[Serializable]
public struct StudentLearningRateSettings
{
	public float MinLearningRate;

	public float MaxLearningRate;

	public float RandomWiggleFactor;

	public CurveEvaluator DistributionCurve;
}
