using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The entity values a blackboard holds, by the authoring entity of each.
	/// </summary>
	public class BlackboardEntityData
	{
		private readonly Dictionary<Entity, Entity> _values = new Dictionary<Entity, Entity>();

		public void SetBlackboardEntityValue(Entity value, Entity authoringEntity) => _values[authoringEntity] = value;

		public bool TryGetBlackboardEntityValue(Entity authoringEntity, out Entity value) => _values.TryGetValue(authoringEntity, out value);
	}
}
