/*
 * Start system for the teach action, updated through an entity command buffer.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
	public class ESActionTeachStart : ESActionStartSystem, ISystemDebugPauseWithGame
	{
		protected override void Update(EntityCommandBuffer ecb)
		{
		}

		public ESActionTeachStart()
		{
		}
	}
}
