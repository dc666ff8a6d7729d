using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// An entity that provides stats to those around it: which stats, where, and for whom.
	/// </summary>
	public struct ECPProvider : IComponentData
	{
		public int ProviderId;

		public CPStatValue Stats;

		/// <summary> The instance the provider stands for, when it has one. </summary>
		public Entity? EntityInstance;

		public Entity ProviderOwnerEntity;

		public float3 ProviderPosition;

		/// <summary> Whether the provider gives the stat. </summary>
		public bool Check(CPStatValue stat) => (Stats & stat) == stat;
	}
}
