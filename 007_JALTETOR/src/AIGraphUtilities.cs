using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Lookups the AI graphs' character checks share.
	/// </summary>
	public static class AIGraphUtilities
	{
		/// <summary>
		/// The entity a task's target variable holds, read from the graph's entity variables.
		/// </summary>
		public static Entity FindTargetEntity(EntityBlittable target, Entity graphEntity, DynamicBuffer<EDBEntity> entityVars)
		{
			return target.GetIn(in entityVars);
		}

		/// <summary>
		/// The character's value of the given attribute.
		/// </summary>
		public static float GetTargetValueNumeric(EAttribute attribute, ECCharacterAttributes attributes, DynamicBuffer<EDBEntity> entityVars)
		{
			return ECCharacterAttributes.GetValue(ref attributes, attribute);
		}

		/// <summary>
		/// The transition variable (0 to 31) a task's result is written to.
		/// </summary>
		public static int GetTransitionVariable(int transitionTarget)
		{
			return transitionTarget & 31;
		}
	}
}
