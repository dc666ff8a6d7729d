/*
 * Runs the show-offscreen-tracker task with no per-frame update; Start only marks the task Running
 * and, unlike the pause-marker executor, leaves PreloadIsComplete unchanged.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using UnityEngine;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
namespace JALTETOR;
public class ESExecuteShowOffscreenTracker : ESExecuteTask<EDBShowTaskOffscreenTracker>
{
	protected override void UpdateAll() { }
	private static void Start(Entity graphEntity, in EDBShowTaskOffscreenTracker task, ref EDBControlTask control)
	{
		control.TaskControlFlags |= EDB_GlobalTaskFlags.Running;
	}
}
