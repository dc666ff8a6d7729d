/*
 * ECS component linking a plot build to its plot entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPlotBuild : IComponentData
	{
		public Entity Plot;
	}
}
