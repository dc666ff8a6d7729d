using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
	/// <summary>
	/// Look-ups that task systems share, whatever their task type.
	/// </summary>
	public static class ESExecuteTask
	{
	    /// <summary>
	    /// The constant part of a graph's task, read from the graph's node entity; default when the
	    /// graph has no world or its node holds none.
	    /// </summary>
	    public static JALTETOR.ECConstTask GetConstTask<T>(ECGraph graph, int index) where T : struct, ITaskComponent
	    {
	        if (graph.World == null || !graph.World.EntityManager.HasComponent<JALTETOR.ECConstTask>(graph.NodeEntity))
	            return default;
	        return graph.World.EntityManager.GetComponentData<JALTETOR.ECConstTask>(graph.NodeEntity);
	    }

	    /// <summary>
	    /// The control of the task the graph runs now (CurrentTaskIndex); default when the index is
	    /// outside the control buffer.
	    /// </summary>
	    public static EDBControlTask TaskControlParent<T>(ECGraph graph, int jobIndex, Entity taskEntity, DynamicBuffer<EDBControlTask> taskControls) where T : struct, ITaskComponent
	    {
	        if (graph.CurrentTaskIndex < 0 || graph.CurrentTaskIndex >= taskControls.Length)
	            return default;
	        return taskControls[graph.CurrentTaskIndex];
	    }
	}
}
