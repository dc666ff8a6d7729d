using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The blackboard a graph keeps on an entity, read through the entity's managed components.
	/// </summary>
	public readonly struct BlackboardRef
	{
		public readonly Entity Entity;

		public BlackboardRef(Entity entity) => Entity = entity;

		public bool IsNull => Entity == Entity.Null || !BELLENO.Core.Entities.EntityManager.Exists(Entity);

		/// <summary>
		/// The blackboard's part of type T; null when the entity has none.
		/// </summary>
		public T Get<T>() where T : class
		{
			var entityManager = BELLENO.Core.Entities.EntityManager.Active;
			return entityManager.HasComponent<T>(Entity) ? entityManager.GetComponentObject<T>(Entity) : null;
		}
	}
}
