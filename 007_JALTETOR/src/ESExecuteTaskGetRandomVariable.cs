/*
 * Runs tasks whose data is EDBTaskGetRandomVariable, holding a Unity.Mathematics random generator
 * and a profiler marker.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;

namespace JALTETOR;

public class ESExecuteTaskGetRandomVariable : ESExecuteTask<EDBTaskGetRandomVariable>
{
	private Random _random;

	private ProfilerMarker profilerMarker;

	protected override void OnCreate()
	{
		base.OnCreate();
		// Naming the marker after the class labels its samples by this system in the Unity
		// Profiler.
		profilerMarker = new ProfilerMarker("ESExecuteTaskGetRandomVariable");
	}

	protected override void UpdateAll()
	{
	}

	private static void Start(Entity graphEntity, in EDBTaskGetRandomVariable task, ref EDBControlTask control, ref Random randomSeed)
	{
	}
}
