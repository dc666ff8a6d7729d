/*
 * Task system for the random-integer buffer element, holding a Unity.Mathematics Random struct as
 * per-system state.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

public class ESExecuteTaskGetRandomInt : ESExecuteTask<EDBTaskGetRandomInt>
{
	private Random _random;

	protected override void OnCreate()
	{
	}

	protected override void UpdateAll()
	{
	}

	/// <summary>
	/// The generator is passed by ref, so any draws advance the caller's state.
	/// </summary>
	private static void Start(Entity graphEntity, in EDBTaskGetRandomInt task, ref EDBControlTask control, ref Random randomSeed)
	{
	}
}
