using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// ECS component describing a plot build wall effect by type, a time and a duration.
	/// </summary>
	public struct ECPlotBuildEffect : IComponentData
	{
		public FloorAreaWallEffectType EffectType;

		public float Time;

		public float Duration;
	}
}
