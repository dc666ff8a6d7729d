using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Hands activities created by graph tasks to the graphs that asked for them.
/// </summary>
public class SDBActivityBroker : SystemBase
{
	protected override void OnUpdate()
	{
	}

	/// <summary>
	/// Writes the activity's entity into the graph's entity variable that storeTo names.
	/// </summary>
	public void SetEntityBlittable(ActivityInstance activity, EntityBlittable storeTo, Entity graphEntity)
	{
		if (activity == null || !EntityManager.HasComponent<EDBEntity>(graphEntity))
			return;
		DynamicBuffer<EDBEntity> variables = EntityManager.GetBuffer<EDBEntity>(graphEntity);
		if (storeTo.IndexInBuffer < 0 || storeTo.IndexInBuffer >= variables.Length)
			return;
		EDBEntity variable = variables[storeTo.IndexInBuffer];
		variable.Value = activity.Entity;
		variables[storeTo.IndexInBuffer] = variable;
	}
}
