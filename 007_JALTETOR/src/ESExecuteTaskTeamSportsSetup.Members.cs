using Unity.Entities;

namespace JALTETOR
{
	public partial class ESExecuteTaskTeamSportsSetup
	{
		/// <summary>
		/// The barrier the setup's commands are played back by, and this update's command buffer.
		/// </summary>
		private EntityCommandBufferSystem _graph;
		private EntityCommandBuffer _commandBuffer;

		/// <summary>
		/// Opens this update's command buffer on the barrier.
		/// </summary>
		private void BeginGraphTask()
		{
			_graph ??= DefaultBarrier ?? World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
			_commandBuffer = _graph.CreateCommandBuffer();
		}
	}
}
