/*
 * ECS component linking a plot to its floor area entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPlot : IComponentData
	{
		public Entity FloorArea;
	}
}
