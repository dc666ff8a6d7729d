/*
 * Runs the set-timeline-pause-marker task with no per-frame work; Start marks the task Running and
 * flags its preload complete at once, without reading the task data.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using UnityEngine;
using Unity.Entities;
namespace JALTETOR;
public class ESExecuteSetTimelinePauseMarker : ESExecuteTask<EDBTaskSetTimelinePauseMarker>
{
	protected override void UpdateAll() { }
	private static void Start(Entity graphEntity, in EDBTaskSetTimelinePauseMarker task, ref EDBControlTask control)
	{
		control.TaskControlFlags |= EDB_GlobalTaskFlags.Running;
		control.PreloadIsComplete = true;
	}
}
