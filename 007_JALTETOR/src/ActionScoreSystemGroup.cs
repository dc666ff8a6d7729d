using Unity.Entities;
using UnityEngine.Profiling;

namespace JALTETOR
{
	[UpdateInGroup(typeof(SimulationSystemGroup))]
	[UpdateAfter(typeof(InitializationSystemGroup))]
	[UpdateAfter(typeof(BeginSimulationEntityCommandBufferSystem))]
	[UpdateAfter(typeof(BeginInitializationEntityCommandBufferSystem))]
	[UpdateAfter(typeof(EntityCommandBufferSystem))]
	public partial class ActionScoreSystemGroup : ComponentSystemGroup
	{
	}
}
