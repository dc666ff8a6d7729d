/*
 * Executes tasks whose data is EDBTaskGetRandomVector3, with a per-system profiler marker.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

public class ESExecuteTaskGetRandomVector3 : ESExecuteTask<EDBTaskGetRandomVector3>
{
	/// <summary>
	/// A range of 2 units, held as a compile-time constant.
	/// </summary>
	private const float NAV_SAMPLE_RANGE = 2f;

	private ProfilerMarker profilerMarker;

	protected override void UpdateAll()
	{
	}

	private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetRandomVector3 task, ref EDBControlTask control)
	{
	}
}
