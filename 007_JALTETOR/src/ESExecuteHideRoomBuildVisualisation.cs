/*
 * An executor typed on the hide-room-build-visualisation task element, whose static start hook
 * takes the control component by reference.
 */
using BELLENO.Core.GOOSE;
using BELLENO;
using BELLENO.Core;
using Unity.Mathematics;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Transforms;

namespace JALTETOR
{
	public class ESExecuteHideRoomBuildVisualisation : ESExecuteTask<EDBTaskHideRoomBuildVisualisation>
	{
		private static void Start(ref BELLENO.Core.GOOSE.EDBControlTask control)
		{
		}
		protected override void UpdateAll()
		{
		}
	}
}
