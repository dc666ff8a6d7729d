using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Writes a task's outcome to the bool variable it stores to, in the graph's buffer of TElement.
	/// </summary>
	public static class SetDynamicBool<TElement> where TElement : unmanaged, IGraphVarBufferElementData<bool>
	{
		public static void Execute(Entity graphEntity, in EDBTaskGetRandomBool task, DynamicValueId value, bool log)
		{
			bool result = value == DynamicValueId.True;
			task.StoreToBool.SetIn<TElement, BoolBlittable, bool>(graphEntity, result);
			if (log)
				UnityEngine.Debug.Log($"Graph {graphEntity} stores {result}");
		}
	}
}
