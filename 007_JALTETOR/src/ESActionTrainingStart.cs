/*
 * Start system for the training action; its Update body is empty, so it records nothing into the
 * given command buffer.
 */
using Unity.Burst;
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	public class ESActionTrainingStart : ESActionStartSystem, ISystemDebugPauseWithGame
	{
		protected override void Update(EntityCommandBuffer ecb)
		{
			
		}
		
		public ESActionTrainingStart()
		{
		}
	}
}
