/*
 * Execution system for EDBTaskModifyPatientHappiness elements that pauses with the game, built on
 * the generic ESExecuteTask base.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

public class ESExecuteTaskModifyPatientHappiness : ESExecuteTask<EDBTaskModifyPatientHappiness>, ISystemPauseWithGame
{
	private EntityQuery taskQuery;

	private ProfilerMarker updateMarker;

	protected override void UpdateAll()
	{
	}

	/// <summary>
	/// The graph and the task arrive read-only through [In] ref, and only the control record is
	/// passed as a writable ref.
	/// </summary>
	private static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskModifyPatientHappiness task, ref EDBControlTask control)
	{
	}
}
