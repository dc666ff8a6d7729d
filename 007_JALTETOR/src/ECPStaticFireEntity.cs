using System.Runtime.CompilerServices;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// A fixed fire source: the entity that emits it, and the emitter definitions by entity type.
	/// </summary>
	public struct ECPStaticFireEntity : IComponentData
	{
		public Entity EmitterEntity;

		public int EntityType;

		public StrongBox<StrongBox<Emitter[]>> Emitters;

		/// <summary> One kind of fire emitter: the condition it runs and its sound. </summary>
		public struct Emitter
		{
			public EmitterCondition If;

			public string AudioId;
		}

		/// <summary> What an emitter does when it starts on an entity. </summary>
		public struct EmitterCondition
		{
			public void Run(Entity entity, Entity entityInstance)
			{
			}
		}
	}
}
