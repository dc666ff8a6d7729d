using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// IgnoreLate stops late arrival from counting against this learning activity.
	/// </summary>
	public struct ECLearnInfo : IComponentData
	{
		public Entity Activity;

		public bool IgnoreLate;
	}
}
