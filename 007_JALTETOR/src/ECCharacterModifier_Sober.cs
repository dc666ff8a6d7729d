/*
 * Entity component pairing an Amount and an EndTime with the Sober attribute. Both multiplier
 * methods return 0.
 */
using System;
using Unity.Entities;

namespace JALTETOR
{
	[Serializable]
	public struct ECCharacterModifier_Sober : ICharacterModifier_Attribute, IComponentData
	{
		/// <summary>
		/// Returns a ref, so a write through the result changes the Sober field of the caller's
		/// attributes struct in place.
		/// </summary>
		public ref AttributeValue GetValue(ref ECCharacterAttributes attributes) => ref attributes.Sober;

		public float Amount { get; set; }

		public float EndTime { get; set; }

		public float GetMultiplier(in ECCharacterAttributes attributes)
		{
			return default;
		}

		private float CalculateMultiplier(in ECCharacterAttributes attributes)
		{
			return default;
		}
	}
}
