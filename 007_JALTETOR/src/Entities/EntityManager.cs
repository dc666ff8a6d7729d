using Unity.Entities;

namespace JALTETOR.Entities
{
	/// <summary>
	/// The simulation world's entity manager as the game reaches it: component data and the
	/// managed objects attached to entities, both held by the wrapped Unity manager.
	/// </summary>
	public class EntityManager
	{
		private readonly Unity.Entities.EntityManager _manager;

		public EntityManager(Unity.Entities.EntityManager manager)
		{
			_manager = manager;
		}

		public bool Exists(Entity entity) => _manager.Exists(entity);

		public bool AddComponentData<T>(Entity entity, T data) where T : struct, IComponentData => _manager.AddComponentData(entity, data);

		public bool RemoveComponent<T>(Entity entity) => _manager.RemoveComponent<T>(entity);

		public bool TryGetComponentData<T>(Entity entity, out T component) where T : struct, IComponentData
		{
			if (_manager.Exists(entity) && _manager.HasComponent<T>(entity))
			{
				component = _manager.GetComponentData<T>(entity);
				return true;
			}
			component = default;
			return false;
		}

		/// <summary>
		/// The object of type T attached to the entity, or null when it has none.
		/// </summary>
		public T GetObject<T>(Entity entity) where T : class
		{
			return TryGetObject(entity, out T result) ? result : null;
		}

		public bool TryGetObject<T>(Entity entity, out T result) where T : class
		{
			if (_manager.Exists(entity) && _manager.HasComponent<T>(entity))
			{
				result = _manager.GetComponentObject<T>(entity);
				return result != null;
			}
			result = null;
			return false;
		}
	}
}
