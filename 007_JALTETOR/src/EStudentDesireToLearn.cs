/*
 * System in the initialization group, updating before the begin-initialization command buffer
 * system, with a debug-pause interface.
 */
using Unity.Entities;

namespace JALTETOR
{
	[global::Unity.Entities.UpdateInGroup(typeof(InitializationSystemGroup))]
	[global::Unity.Entities.UpdateBefore(typeof(BeginInitializationEntityCommandBufferSystem))]
	public class EStudentDesireToLearn : SystemBase, global::BELLENO.Core.ISystemDebugPauseWithGame
	{
		protected override void OnUpdate()
		{
		}
	}
}
