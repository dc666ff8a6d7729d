/*
 * Serializable ECS component holding a curve evaluator for scaling interactions by social group.
 */
using System;
using Unity.Entities;

namespace JALTETOR
{
	[Serializable]
	public struct ECInteractionScale_BySocialGroup : IComponentData
	{
		public SimpleCurveEvaluator Curve;
	}
}
